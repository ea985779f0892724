// Stand-in for Volo.Abp.Ddd.Application, not served here: app service bases over an EF Core DbContext,
// mapping with Mapster; a CRUD entity has CreationTime and LastModificationTime.
using System.Linq.Dynamic.Core;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Application.Services;

public abstract class ReadOnlyAppService<TEntity, TEntityDto, TKey, TGetListInput>(DbContext dbContext)
    : IReadOnlyAppService<TEntityDto, TKey, TGetListInput>, ITransientDependency
    where TEntity : class
{
    protected DbContext DbContext => dbContext;

    protected DbSet<TEntity> DbSet => dbContext.Set<TEntity>();

    public virtual async Task<TEntityDto> GetAsync(TKey id) => await MapToGetOutputDtoAsync(await GetEntityByIdAsync(id));

    public virtual async Task<PagedResultDto<TEntityDto>> GetListAsync(TGetListInput input)
    {
        var query = CreateFilteredQuery(input);
        // A list input that is not a PagedAndSortedResultRequestDto leaves request null here; ABP
        // checks for its sorting and paging interfaces instead.
        var request = input as PagedAndSortedResultRequestDto;
        var sorted = string.IsNullOrWhiteSpace(request.Sorting) ? ApplyDefaultSorting(query) : query.OrderBy(request.Sorting);
        var items = await MapToGetOutputDtosAsync(sorted.Skip(request.SkipCount).Take(request.MaxResultCount));
        return new PagedResultDto<TEntityDto> { TotalCount = await query.CountAsync(), Items = items };
    }

    protected virtual IQueryable<TEntity> CreateFilteredQuery(TGetListInput input) => DbSet;

    protected virtual IQueryable<TEntity> ApplyDefaultSorting(IQueryable<TEntity> query) => query.OrderBy("CreationTime desc");

    /// <summary>
    /// This throws KeyNotFoundException, which AbpActionFilter turns into 404; ABP throws its
    /// EntityNotFoundException instead.
    /// </summary>
    protected async Task<TEntity> GetEntityByIdAsync(TKey id) =>
        await DbSet.FindAsync(id) ?? throw new KeyNotFoundException($"There is no {typeof(TEntity).Name} {id}.");

    // References are loaded so that Client.Name flattens into ClientName.
    protected async Task<TEntityDto> MapToGetOutputDtoAsync(TEntity entity)
    {
        // ABP maps with its object mapper and loads no references; here every reference is loaded
        // first.
        foreach (var reference in dbContext.Entry(entity).References)
        {
            await reference.LoadAsync();
        }
        return entity.Adapt<TEntityDto>();
    }

    protected async Task<List<TEntityDto>> MapToGetOutputDtosAsync(IQueryable<TEntity> query)
    {
        var dtos = new List<TEntityDto>();
        foreach (var entity in await query.ToListAsync())
        {
            dtos.Add(await MapToGetOutputDtoAsync(entity));
        }
        return dtos;
    }
}

public abstract class CrudAppService<TEntity, TEntityDto, TKey, TGetListInput, TCreateInput, TUpdateInput>(DbContext dbContext)
    : ReadOnlyAppService<TEntity, TEntityDto, TKey, TGetListInput>(dbContext),
        ICrudAppService<TEntityDto, TKey, TGetListInput, TCreateInput, TUpdateInput>
    where TEntity : class
{
    public virtual async Task<TEntityDto> CreateAsync(TCreateInput input)
    {
        var entity = input.Adapt<TEntity>();
        DbSet.Add(entity).Property("CreationTime").CurrentValue = DateTime.Now;
        await DbContext.SaveChangesAsync();
        return await MapToGetOutputDtoAsync(entity);
    }

    public virtual async Task<TEntityDto> UpdateAsync(TKey id, TUpdateInput input)
    {
        var entity = input.Adapt(await GetEntityByIdAsync(id));
        DbContext.Entry(entity).Property("LastModificationTime").CurrentValue = DateTime.Now;
        await DbContext.SaveChangesAsync();
        return await MapToGetOutputDtoAsync(entity);
    }

    public virtual async Task DeleteAsync(TKey id)
    {
        DbSet.Remove(await GetEntityByIdAsync(id));
        await DbContext.SaveChangesAsync();
    }
}

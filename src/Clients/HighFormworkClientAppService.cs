/*
 * Serves customers through the inherited create, read, paged list, update and delete operations,
 * plus one unpaged list of every customer.
 */
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.HighFormwork.Clients.Dtos;

namespace Zalvotia.Ics.HighFormwork.Clients;

public class HighFormworkClientAppService(HighFormworkDbContext dbContext) :
    CrudAppService<HighFormworkClient, HighFormworkClientDto, Guid, PagedAndSortedResultRequestDto,
        CreateUpdateHighFormworkClientDto, CreateUpdateHighFormworkClientDto>(dbContext),
    IHighFormworkClientAppService
{
    /// <summary>
    /// Unfiltered and unsorted, so the items come in whatever order the database returns.
    /// </summary>
    public async Task<ListResultDto<HighFormworkClientDto>> GetAllListAsync() =>
        new() { Items = await MapToGetOutputDtosAsync(DbSet) };
}

/*
 * Serves customers' sensor devices through the inherited create, read, paged list, update and
 * delete operations, plus an unpaged list of one customer's devices.
 */
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.HighFormwork.Clients.Dtos;

namespace Zalvotia.Ics.HighFormwork.Clients;

public class HighFormworkClientNodeAppService(HighFormworkDbContext dbContext) :
    CrudAppService<HighFormworkClientNode, HighFormworkClientNodeDto, Guid, PagedAndSortedResultRequestDto,
        CreateUpdateHighFormworkClientNodeDto, CreateUpdateHighFormworkClientNodeDto>(dbContext),
    IHighFormworkClientNodeAppService
{
    /// <summary>
    /// A clientId that no node carries gives an empty list, not a not-found error.
    /// </summary>
    public async Task<ListResultDto<HighFormworkClientNodeDto>> GetAllListAsync(Guid clientId) =>
        new() { Items = await MapToGetOutputDtosAsync(DbSet.Where(x => x.ClientId == clientId)) };
}

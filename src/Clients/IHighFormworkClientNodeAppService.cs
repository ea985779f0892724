/*
 * Declares the node service contract with the standard CRUD operations, using one input DTO for
 * both create and update.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.HighFormwork.Clients.Dtos;

namespace Zalvotia.Ics.HighFormwork.Clients
{
    public interface IHighFormworkClientNodeAppService : ICrudAppService<HighFormworkClientNodeDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateHighFormworkClientNodeDto, CreateUpdateHighFormworkClientNodeDto>
    {
        /// <summary>
        /// Unlike the paged listing, this takes only a client id and returns an unpaged list.
        /// </summary>
        Task<ListResultDto<HighFormworkClientNodeDto>> GetAllListAsync(Guid clientId);
    }
}

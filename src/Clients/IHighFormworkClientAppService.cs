/*
 * Declares the client service contract, where the ICrudAppService base supplies get, paged and
 * sorted listing, create, update and delete. One DTO serves both create and update.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.HighFormwork.Clients.Dtos;

namespace Zalvotia.Ics.HighFormwork.Clients
{
    public interface IHighFormworkClientAppService :
        ICrudAppService<
            HighFormworkClientDto,
            Guid,
            PagedAndSortedResultRequestDto,
            CreateUpdateHighFormworkClientDto,
            CreateUpdateHighFormworkClientDto>
    {
        /// <summary>
        /// Returns the clients in one unpaged list wrapped in a ListResultDto.
        /// </summary>
        Task<ListResultDto<HighFormworkClientDto>> GetAllListAsync();
    }
}

/*
 * Declares the record service contract. IReadOnlyAppService supplies single get and paged listing,
 * with no create, update or delete through this interface.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.HighFormwork.Records.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.HighFormwork.Records
{
    public interface IHighFormworkRecordAppService : IReadOnlyAppService<HighFormworkRecordDto, Guid, HighFormworkRecordPagedAndSortedResultRequestDto>
    {
        Task<ListResultDto<HighFormworkRecordDto>> GetAllListAsync(HighFormworkRecordRequestDto input);

        Task<ListResultDto<HighFormworkRecordDto>> GetReportListAsync(HighFormworkRecordRequestDto input);

        /// <summary>
        /// Takes a record id together with closing details and returns a record DTO.
        /// </summary>
        Task<HighFormworkRecordDto> CloaseAsync(Guid id, CloseHighFormworkRecordDto input);
    }
}

/*
 * Lets clients read and close device readings. The paged list filters by customer, time range and
 * alarm state and sorts newest first unless the request names a sort. Two unpaged lists give one
 * customer's span oldest first, one of them narrowed to alarms. Closing is the only write: it
 * copies the closing details onto a stored record.
 */
using System.Linq.Expressions;
using Mapster;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.HighFormwork.Records.Dtos;

namespace Zalvotia.Ics.HighFormwork.Records;

public class HighFormworkRecordAppService(HighFormworkDbContext dbContext) :
    ReadOnlyAppService<HighFormworkRecord, HighFormworkRecordDto, Guid, HighFormworkRecordPagedAndSortedResultRequestDto>(dbContext),
    IHighFormworkRecordAppService
{
    /// <summary>
    /// Kept as an expression rather than a delegate so EF Core can translate it to SQL in both
    /// Where calls.
    /// </summary>
    private static readonly Expression<Func<HighFormworkRecord, bool>> IsAlarm =
        x => x.AlarmSP > 0 || x.AlarmCJ > 0 || x.AlarmLGQJ > 0 || x.AlarmSPQJ > 0 || x.AlarmWei > 0;

    public async Task<ListResultDto<HighFormworkRecordDto>> GetAllListAsync(HighFormworkRecordRequestDto input) =>
        new() { Items = await MapToGetOutputDtosAsync(CreateSpanQuery(input)) };

    /// <summary>
    /// Same span and oldest-first order as GetAllListAsync, narrowed to alarm records.
    /// </summary>
    public async Task<ListResultDto<HighFormworkRecordDto>> GetReportListAsync(HighFormworkRecordRequestDto input) =>
        new() { Items = await MapToGetOutputDtosAsync(CreateSpanQuery(input).Where(IsAlarm)) };

    /// <summary>
    /// Mapster copies the input's members onto the tracked entity, and SaveChanges writes them. An
    /// unknown id throws KeyNotFoundException, which answers 404. Input that fails model validation
    /// never gets here.
    /// </summary>
    public async Task<HighFormworkRecordDto> CloaseAsync(Guid id, CloseHighFormworkRecordDto input)
    {
        var record = await GetEntityByIdAsync(id);
        input.Adapt(record);
        await DbContext.SaveChangesAsync();
        return await MapToGetOutputDtoAsync(record);
    }

    protected override IQueryable<HighFormworkRecord> CreateFilteredQuery(HighFormworkRecordPagedAndSortedResultRequestDto input)
    {
        // A null filter field drops its condition; with only ClientId set, every time of that
        // customer matches. Both time bounds are inclusive.
        var query = DbSet.Where(x => (input.ClientId == null || x.ClientId == input.ClientId)
            && (input.StartTime == null || x.RecordTime >= input.StartTime)
            && (input.EndTime == null || x.RecordTime <= input.EndTime));
        return input.OnlyAlarm ? query.Where(IsAlarm) : query;
    }

    protected override IQueryable<HighFormworkRecord> ApplyDefaultSorting(IQueryable<HighFormworkRecord> query) =>
        query.OrderByDescending(x => x.RecordTime);

    // One client's records from StartTime up to EndTime, oldest first.
    private IQueryable<HighFormworkRecord> CreateSpanQuery(HighFormworkRecordRequestDto input) =>
        DbSet.Where(x => x.ClientId == input.ClientId && x.RecordTime >= input.StartTime && x.RecordTime <= input.EndTime)
            .OrderBy(x => x.RecordTime);
}

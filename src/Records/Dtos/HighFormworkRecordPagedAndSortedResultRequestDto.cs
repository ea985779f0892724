/*
 * Adds filters to the standard paging and sorting input. The nullable ones may be left out, and
 * OnlyAlarm defaults to false.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.HighFormwork.Records.Dtos
{
    public class HighFormworkRecordPagedAndSortedResultRequestDto : PagedAndSortedResultRequestDto
    {
        public Guid? ClientId { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public bool OnlyAlarm { get; set; } = false;

    }
}

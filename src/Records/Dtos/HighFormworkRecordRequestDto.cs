/*
 * Unpaged query by client and time range, in which all three values are non-nullable, unlike the
 * paged filters.
 */
using System;

namespace Zalvotia.Ics.HighFormwork.Records.Dtos
{
    public class HighFormworkRecordRequestDto
    {
        public Guid ClientId { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
    }
}

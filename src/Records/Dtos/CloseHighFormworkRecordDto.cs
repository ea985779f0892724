/*
 * Carries the closing details for a record. When ABP validates the input, MaxLength rejects longer
 * strings, while the nullable text fields may be omitted.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.HighFormwork.Records.Dtos
{
    [Serializable]
    public class CloseHighFormworkRecordDto
    {
        public bool IsClosed { get; set; }
        public DateTime CloseTime { get; set; }
        public Guid CloserId { get; set; }
        [MaxLength(64)]
        public string? CloserName { get; set; }
        [MaxLength(2048)]
        public string? ProblemReason { get; set; }
        [MaxLength(2048)]
        public string? TreatmentMethod { get; set; }
        [MaxLength(2048)]
        public string? ProcessingResults { get; set; }
    }
}

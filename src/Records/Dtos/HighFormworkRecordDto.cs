/*
 * Read-side record shape that merges the measurement fields of the create/update input with the
 * closing fields of the close input. Its EntityDto base adds only an Id, with no audit fields,
 * unlike the client DTOs.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.HighFormwork.Records.Dtos
{
    [Serializable]
    public class HighFormworkRecordDto : EntityDto<Guid>
    {
        public Guid ClientId { get; set; }
        public Guid NodeId { get; set; }
        public string DeviceNo { get; set; }
        public DateTime ServerTime { get; set; }
        public DateTime RecordTime { get; set; }
        public double Weight { get; set; }
        public double Hor { get; set; }
        public double Vert { get; set; }
        public double Ha { get; set; }
        public double Va { get; set; }
        public byte AlarmSP { get; set; }
        public byte AlarmCJ { get; set; }
        public byte AlarmLGQJ { get; set; }
        public byte AlarmSPQJ { get; set; }
        public byte AlarmWei { get; set; }
        /// <summary>
        /// These close-state fields mirror CloseHighFormworkRecordDto, so a read record shows
        /// whether and how it was closed.
        /// </summary>
        public bool IsClosed { get; set; }
        public DateTime CloseTime { get; set; }
        public Guid CloserId { get; set; }
        public string CloserName { get; set; }
        public string ProblemReason { get; set; }
        public string TreatmentMethod { get; set; }
        public string ProcessingResults { get; set; }
    }
}

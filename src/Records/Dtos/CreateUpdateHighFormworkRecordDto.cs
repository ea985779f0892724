/*
 * Carries one measurement record's values for create and update: device, two timestamps, five
 * double readings and five byte alarm fields. It has no closing fields, so writing a record
 * through it cannot set the close state.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.HighFormwork.Records.Dtos
{
    [Serializable]
    public class CreateUpdateHighFormworkRecordDto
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
    }
}

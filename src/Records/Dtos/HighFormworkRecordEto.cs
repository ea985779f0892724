/*
 * Carries a record's device number, timestamps, readings and alarm bytes, plus an Id from
 * EntityDto. It omits ClientId, NodeId and the closing fields, so its source appears only as
 * DeviceNo.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.HighFormwork.Records.Dtos
{
    [Serializable]
    public class HighFormworkRecordEto : EntityDto<Guid>
    {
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

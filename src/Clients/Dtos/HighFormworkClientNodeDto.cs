/*
 * Read-side node shape with audit fields from its base. ClientName travels beside ClientId, a
 * field the create/update input does not carry.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.HighFormwork.Clients.Dtos
{
    [Serializable]
    public class HighFormworkClientNodeDto : FullAuditedEntityDto<Guid>
    {
        public Guid ClientId { get; set; }

        public string ClientName { get; set; }

        public string DeviceNo { get; set; }

        public string Name { get; set; }

        public string Remark { get; set; }
    }
}

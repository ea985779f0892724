/*
 * Read-side client shape, where the FullAuditedEntityDto base adds the Id plus creation,
 * modification and deletion audit fields.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.HighFormwork.Clients.Dtos
{
    [Serializable]
    public class HighFormworkClientDto : FullAuditedEntityDto<Guid>
    {
        public string Name { get; set; }

        public string PhoneNumbers { get; set; }

        public string Remark { get; set; }
    }
}

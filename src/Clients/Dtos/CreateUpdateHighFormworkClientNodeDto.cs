/*
 * Carries a node's editable fields for create and update, and ClientId links the node to its
 * client.
 */
using System;

namespace Zalvotia.Ics.HighFormwork.Clients.Dtos
{
    [Serializable]
    public class CreateUpdateHighFormworkClientNodeDto
    {
        public Guid ClientId { get; set; }

        public string DeviceNo { get; set; }

        public string Name { get; set; }

        public string Remark { get; set; }
    }
}

/*
 * Carries a client's editable fields for both create and update, without the Id or audit data.
 */
using System;

namespace Zalvotia.Ics.HighFormwork.Clients.Dtos
{
    [Serializable]
    public class CreateUpdateHighFormworkClientDto
    {
        public string Name { get; set; }

        public string PhoneNumbers { get; set; }

        public string Remark { get; set; }
    }
}

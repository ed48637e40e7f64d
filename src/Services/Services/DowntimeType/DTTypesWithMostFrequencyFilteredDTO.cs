/*
 * Wraps a list of DowntimeTypeWithPathDTO items for one production place, with no period. The
 * public constructor passes the place details to BaseDTO and keeps the list. The protected
 * constructor is left to the serializer.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.DowntimeType
{
    [Serializable]
    [DataContract(Name = "DTTypesWithMostFrequencyFiltered", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class DTTypesWithMostFrequencyFilteredDTO : BaseDTO
    {
        private List<DowntimeTypeWithPathDTO> downtimeTypes;

        protected DTTypesWithMostFrequencyFilteredDTO() { }

        public DTTypesWithMostFrequencyFilteredDTO(int prodplaceId,
            string impMachineId,
            string maintSysExternalId,
            TimeZoneInfo zone,
            List<DowntimeTypeWithPathDTO> downtimeTypes)
            : base(prodplaceId, impMachineId, maintSysExternalId, zone)
        {
            // Keeps the caller's list reference rather than a copy, so later changes the caller
            // makes to that list also show here; null is accepted and is sent as null.
            this.downtimeTypes = downtimeTypes;
        }

        [DataMember(Order = 1)]
        [Term("Most frequent downtime types of the production place")]
        public List<DowntimeTypeWithPathDTO> DowntimeTypes
        {
            get { return downtimeTypes; }
            protected set { downtimeTypes = value; }
        }
    }
}

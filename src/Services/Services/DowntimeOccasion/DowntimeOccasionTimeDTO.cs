/*
 * Carries the total downtime of one production place in one period. The constructor passes the
 * place, machine, maintenance-system id, period key and zone to BaseDTOForPeriod and keeps only
 * the duration. The protected parameterless constructor lets the serializer create the object
 * without those arguments.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.DowntimeOccasion
{
    [Serializable]
    [DataContract(Name = "DowntimeOccasionTime", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class DowntimeOccasionTimeDTO : BaseDTOForPeriod
    {
        private long downtimeTime;

        protected DowntimeOccasionTimeDTO() { }

        public DowntimeOccasionTimeDTO(int prodplaceId,
            string impMachineId,
            string maintSysExternalId,
            long? periodKeyId,
            TimeZoneInfo zone,
            long downtimeTime)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {
            this.downtimeTime = downtimeTime;
        }

        /// <summary>
        /// The Term gives this value in seconds; a long keeps sums past int's limit of
        /// 2,147,483,647 seconds, about 68 years.
        /// </summary>
        [DataMember(Order = 1)]
        [Term("Downtime duration in seconds in the period")]
        public long DowntimeTime
        {
            get { return downtimeTime; }
            protected set { downtimeTime = value; }
        }
    }
}

/*
 * Reply row holding the number of downtime occasions for one place and period. The constructor
 * forwards the place, ids, period key and zone to BaseDTOForPeriod and keeps the count, which goes
 * on the wire as DTOCount after the inherited members.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.DowntimeOccasion
{
    /// <summary>
    /// With DataContract present, data contract serializers follow it rather than Serializable.
    /// </summary>
    [Serializable]
    [DataContract(Name = "DowntimeOccasionCount", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class DowntimeOccasionCountDTO : BaseDTOForPeriod
    {
        private long dtoCount;

        protected DowntimeOccasionCountDTO() { }

        public DowntimeOccasionCountDTO(int prodplaceId,
            string impMachineId,
            string maintSysExternalId,
            long? periodKeyId,
            TimeZoneInfo zone,
            long dtoCount)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {
            this.dtoCount = dtoCount;
        }

        [DataMember(Order = 1)]
        [Term("Count of downtime occasions in the period")]
        public long DTOCount
        {
            get { return dtoCount; }
            protected set { dtoCount = value; }
        }
    }
}

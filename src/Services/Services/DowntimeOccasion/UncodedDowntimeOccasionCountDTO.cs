/*
 * Carries the number of uncoded downtime occasions of one production place. It derives from
 * BaseDTO, whose constructor takes no period key, so the value belongs to the place as a whole.
 * The protected empty constructor serves the serializer, and the public one stores the count
 * unchanged after passing the place details to the base class.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.DowntimeOccasion
{
    /// <summary>
    /// Per production place only: the request has no period segment.
    /// </summary>
    [Serializable]
    [DataContract(Name = "UncodedDowntimeOccasionCount", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class UncodedDowntimeOccasionCountDTO : BaseDTO
    {
        /// <summary>
        /// An int here, unlike the long counts in DowntimeStatisticsDTO, so large totals must fit
        /// in 2,147,483,647.
        /// </summary>
        private int count;

        protected UncodedDowntimeOccasionCountDTO() { }

        /// <summary>
        /// The place, machine, maintenance-system id and zone go to BaseDTO; nothing checks that
        /// the count is not negative.
        /// </summary>
        public UncodedDowntimeOccasionCountDTO(int prodplaceId,
            string impMachineId,
            string maintSysExternalId,
            TimeZoneInfo zone,
            int count)
            : base(prodplaceId, impMachineId, maintSysExternalId, zone)
        {
            this.count = count;
        }

        [DataMember(Order = 1)]
        [Term("Count of uncoded downtime occasions")]
        public int Count
        {
            get { return count; }
            protected set { count = value; }
        }
    }
}

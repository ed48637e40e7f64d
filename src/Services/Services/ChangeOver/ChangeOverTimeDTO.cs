/*
 * Carries change-over figures for one production place and period across a data contract: a total
 * time, an optional average and a count. The public constructor fixes all three and hands the
 * place identity, period key and time zone to BaseDTOForPeriod. The protected setters and
 * parameterless constructor leave later writes to subclasses and the serializer.
 */
using System;
using System.Runtime.Serialization;
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;

namespace ZENDADOR.Services.Services.ChangeOver
{
    [DataContract(Name = "ChangeOverTime", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class ChangeOverTimeDTO : BaseDTOForPeriod
    {
        /// <summary>
        /// Total change-over time as a long, stored exactly as the caller passes it.
        /// </summary>
        private long changeOverTime;
        /// <summary>
        /// Null when no average is supplied, and then serialized as nil rather than zero.
        /// </summary>
        private float? averageChangeOverTime;
        private int count;

        protected ChangeOverTimeDTO()
        {   }

        public ChangeOverTimeDTO(
            int prodplaceId,  
            string impMachineId,
            string maintSysExternalId, 
            long? periodKeyId,
            TimeZoneInfo zone,
            long changeOverTime,
            float? averageChangeOverTime,
            int count)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {
            this.changeOverTime = changeOverTime;
            this.averageChangeOverTime = averageChangeOverTime;
            this.count = count;
        }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Change Over Time")]
        public long ChangeOverTime
        {
            get { return changeOverTime; }
            protected set { changeOverTime = value; }
        }

        [DataMember(Order = 2)]
        [DataDictionaryTerm("Average Change Over Time")]
        public float? AverageChangeOverTime
        {
            get { return averageChangeOverTime; }
            protected set { averageChangeOverTime = value; }
        }

        /// <summary>
        /// Shares Order 2 with AverageChangeOverTime, so DataContractSerializer places the two by
        /// name and writes AverageChangeOverTime before Count.
        /// </summary>
        [DataMember(Order = 2)]
        [DataDictionaryTerm("Number of Downtimes connected to Downtime Type Group 'Change Over'")]
        public int Count
        {
            get { return count; }
            protected set { count = value; }
        }
    }
}

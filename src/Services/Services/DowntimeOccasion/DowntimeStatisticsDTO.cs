/*
 * Holds the downtime figures of one production place in one period: two stop counts, the total
 * downtime and four mean times. The public constructor passes the place, machine,
 * maintenance-system id, period key and zone to BaseDTOForPeriod and stores the other seven values
 * unchanged. The parameterless constructor is left to the serializer. Properties can only be set
 * inside the class chain, so a built or received object stays as it is.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.DowntimeOccasion
{
    /// <summary>
    /// Downtime figures per production place and period. DowntimeStatisticsFieldGroup names the
    /// member groups a request can ask for: the counts, the downtime time, the mean times.
    /// </summary>
    [Serializable]
    [DataContract(Name = "DowntimeStatistics", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class DowntimeStatisticsDTO : BaseDTOForPeriod
    {
        /// <summary>
        /// The counts and the duration are plain longs and default to 0, while the four mean times
        /// are nullable, so a missing mean time stays apart from a real 0.
        /// </summary>
        private long dtoCount;
        private long uncodedDTOCount;
        private long downtimeTime;
        private double? mtbf;
        private double? mttr;
        private double? mtta;
        private double? mtbd;

        protected DowntimeStatisticsDTO() { }

        /// <summary>
        /// The last seven parameters are all longs followed by all doubles, in the same order as
        /// the fields; swapping two neighbours of the same type still compiles and sends wrong
        /// figures.
        /// </summary>
        public DowntimeStatisticsDTO(int prodplaceId,
            string impMachineId,
            string maintSysExternalId,
            long? periodKeyId,
            TimeZoneInfo zone,
            long dtoCount,
            long uncodedDTOCount,
            long downtimeTime,
            double? mtbf,
            double? mttr,
            double? mtta,
            double? mtbd)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {
            this.dtoCount = dtoCount;
            this.uncodedDTOCount = uncodedDTOCount;
            this.downtimeTime = downtimeTime;
            // Stored as given, null included; nothing here computes or checks the mean times.
            this.mtbf = mtbf;
            this.mttr = mttr;
            this.mtta = mtta;
            this.mtbd = mtbd;
        }

        /// <summary>
        /// DTOCount uses a DataDictionaryTerm, while UncodedDTOCount and DowntimeTime use a plain
        /// Term.
        /// </summary>
        [DataMember(Order = 1)]
        [DataDictionaryTerm("Count of stops")]
        public long DTOCount
        {
            get { return dtoCount; }
            protected set { dtoCount = value; }
        }

        [DataMember(Order = 2)]
        [Term("Count of uncoded stops")]
        public long UncodedDTOCount
        {
            get { return uncodedDTOCount; }
            protected set { uncodedDTOCount = value; }
        }

        [DataMember(Order = 3)]
        [Term("Downtime duration in seconds")]
        public long DowntimeTime
        {
            get { return downtimeTime; }
            protected set { downtimeTime = value; }
        }

        /// <summary>
        /// The four mean times are written after the counts and the duration, in Order 4 to 7.
        /// </summary>
        [DataMember(Order = 4)]
        [DataDictionaryTerm("MTBF")]
        public double? MTBF
        {
            get { return mtbf; }
            protected set { mtbf = value; }
        }

        [DataMember(Order = 5)]
        [DataDictionaryTerm("MTTR")]
        public double? MTTR
        {
            get { return mttr; }
            protected set { mttr = value; }
        }

        [DataMember(Order = 6)]
        [DataDictionaryTerm("MTTA")]
        public double? MTTA
        {
            get { return mtta; }
            protected set { mtta = value; }
        }

        [DataMember(Order = 7)]
        [DataDictionaryTerm("MTBD")]
        public double? MTBD
        {
            get { return mtbd; }
            protected set { mtbd = value; }
        }
    }
}

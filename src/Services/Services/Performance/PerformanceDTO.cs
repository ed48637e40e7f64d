/*
 * Carries one period's performance figures for a production place as a data contract. The
 * constructor passes the place, machine, maintenance and period identity plus the time zone to
 * BaseDTOForPeriod, then stores four measures. After construction these measures can be set only
 * from this class or a subclass, through protected setters. Serialization writes the public
 * properties in DataMember order 1 to 4.
 */
namespace ZENDADOR.Services.Services.Performance
{
    using ZENDADOR.Abstract.Attributes;
    using ZENDADOR.Abstract.Entities;
    using System;
    using System.Runtime.Serialization;

    [DataContract(Name = "Performance", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class PerformanceDTO : BaseDTOForPeriod
    {
        #region Constructor
        /// <summary>
        /// This constructor is used for deserialization
        /// </summary>
        protected PerformanceDTO() { }
        /// <summary>
        /// The values are stored as given, with no clamping or validation here. Performance_capped
        /// therefore holds a value between 0 and 100 only if the caller computed it that way.
        /// </summary>
        public PerformanceDTO(int prodplaceId, string impMachineId, string maintSysExternalId, long? periodKeyId, TimeZoneInfo zone,
            long planTime, double performance, double performance_capped, double performanceGoal)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {
            this.planTime = planTime;
            this.performance = performance;
            this.performance_capped = performance_capped;
            this.performanceGoal = performanceGoal;
        }
        #endregion

        #region Properties

        private long planTime;
        [DataMember(Order = 1), DataDictionaryTerm("Planned Production Time")]
        public long PlanTime
        {
            get { return planTime; }
            protected set { this.planTime = value; }
        }

        private double performance;
        [DataMember(Order = 2), DataDictionaryTerm("Performance")]
        public double Performance
        {
            get { return performance; }
            protected set { this.performance = value; }
        }

        private double performance_capped;
        /// <summary>
        /// The Formula attribute describes the clamp: a Performance of 130 gives 100, -5 gives 0,
        /// and 87 stays 87. The getter only returns the stored field.
        /// </summary>
        [DataMember(Order = 3), DataDictionaryRelatedTerm("Performance"), Formula("=Performance>100?=>100;Performance<0?=>0;Performance")]
        public double Performance_capped
        {
            get { return performance_capped; }
            protected set { this.performance_capped = value; }
        }

        private double performanceGoal;
        /// <summary>
        /// DatabaseField ties the goal to the OPEfficiency column of OperatorStation rather than to
        /// a data dictionary term.
        /// </summary>
        [DataMember(Order = 4), DatabaseField("OperatorStation", "OPEfficiency")]
        public double PerformanceGoal
        {
            get { return performanceGoal; }
            protected set { this.performanceGoal = value; }
        }

        #endregion
    }
}

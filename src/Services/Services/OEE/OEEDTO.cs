/*
 * Holds one production place's OEE figures for a single period as a data contract whose setters
 * are open only to derived types. The public constructor hands the place identifiers, period key
 * and time zone to BaseDTOForPeriod, then copies each metric argument into its private field. Each
 * property returns that field unchanged. Nothing is calculated, clamped or validated here: ratios,
 * capped ratios, losses and goals must arrive already worked out. The Formula, DataDictionaryTerm
 * and DatabaseField attributes only record how each figure relates to others or where it is
 * sourced.
 */
using System;
using System.Runtime.Serialization;

using ZENDADOR.Abstract.Entities;
using ZENDADOR.Abstract.Attributes;

namespace ZENDADOR.Services.Services.OEE
{
    /// <summary>
    /// The wire contract is named OEE in this namespace, not after the class, so the class can be
    /// renamed freely, but changing Name or Namespace changes the contract every serializer peer
    /// must match.
    /// </summary>
    [DataContract(Name = "OEE", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class OEEDTO : BaseDTOForPeriod
    {
        #region private fields

        /// <summary>
        /// Ratios are nullable, and null is passed through unchanged, so a consumer can tell a
        /// missing figure from a real 0; the same holds for every double? and float? field below.
        /// </summary>
        private double? oee;
        /// <summary>
        /// Capped values are stored exactly as given; the 0 to 100 limit named on OEE_capped is not
        /// enforced anywhere in this class, so the caller must clamp before constructing.
        /// </summary>
        private double? oee_capped;
        private double? availability;
        private double? availability_capped;
        private double? performance;
        private double? performance_capped;
        private double? quality;
        private double? quality_capped;
        /// <summary>
        /// Planned time is the only time figure held as a long; the other time fields are int, so
        /// arithmetic mixing them is carried out in long.
        /// </summary>
        private long planTime;
        /// <summary>
        /// Goals are plain doubles, so a goal that is not set can only show up as 0, never as null.
        /// </summary>
        private double oeeGoal;
        private double availabilityGoal;
        private double performanceGoal;
        private double qualityGoal;
        private double? loading;
        private double? teep;
        private int totalTime;
        private int shedTime;
        private int availTime;
        private double totalProducedAmount;
        private double totalScrappedAmount;
        private int productionTimeWithinOrders;
        private int productionTimeAfterSystemLoss;
        private int productionTimeOutsideOrders;
        /// <summary>
        /// Estimated time, the quality, speed and performance losses, total loss and adequate time
        /// are float, so they can carry fractions, unlike the int time fields.
        /// </summary>
        private float estimProdTime;
        private int plannedDowntime;
        private int availabilityLoss;
        private float qualityLoss;
        private float speedLoss;
        private float performanceLoss;
        /// <summary>
        /// System loss is an int and is not a term of TotalLoss; its formula use is in
        /// ProductionTimeAfterSystemLoss.
        /// </summary>
        private int systemLoss;
        private float totalLoss;
        private int runTime;
        private float adequateProdTime;
        private float? utilization;
        private float? iee;
        #endregion

        /// <summary>
        /// Lets derived types create an instance and fill it through the protected setters; outside
        /// code must use the full constructor.
        /// </summary>
        protected OEEDTO() { }

        /// <summary>
        /// Arguments map onto fields purely by position, and long runs of the same type (the
        /// double? ratios, the int times, the float losses) mean a swapped pair still compiles and
        /// silently lands in the wrong property, so check the order against callers when editing.
        /// </summary>
        public OEEDTO(
            int prodplaceId, string impMachineId, string maintSysExternalId, long? periodKeyId, TimeZoneInfo zone,
            double? oee, double? oee_capped, double? availability, double? availability_capped, double? performance, double? performance_capped,
            double? quality, double? quality_capped, long planTime, double oeeGoal, double availabilityGoal, double performanceGoal, double qualityGoal, double? loading, double? teep, int totalTime, int shedTime, int availTime,
            double totalProducedAmount, double totalScrappedAmount, int productionTimeWithinOrders, int productionTimeAfterSystemLoss, int productionTimeOutsideOrders, float estimProdTime,
            int plannedDowntime, int availabilityLoss, float qualityLoss, float speedLoss, float performanceLoss, int systemLoss, float totalLoss,
            int runTime, float adequateProdTime, float? utilization, float? iee)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {
            // Assignments only; no argument is checked against null, range or the relations in the
            // Formula attributes.
            this.oee = oee;
            this.oee_capped = oee_capped;
            this.availability = availability;
            this.availability_capped = availability_capped;
            this.performance = performance;
            this.performance_capped = performance_capped;
            this.quality = quality;
            this.quality_capped = quality_capped;
            this.planTime = planTime;
            this.oeeGoal = oeeGoal;
            this.availabilityGoal = availabilityGoal;
            this.performanceGoal = performanceGoal;
            this.qualityGoal = qualityGoal;
            this.loading = loading;
            this.teep = teep;
            this.totalTime = totalTime;
            this.shedTime = shedTime;
            this.availTime = availTime;
            this.totalProducedAmount = totalProducedAmount;
            this.totalScrappedAmount = totalScrappedAmount;
            this.productionTimeWithinOrders = productionTimeWithinOrders;
            this.productionTimeAfterSystemLoss = productionTimeAfterSystemLoss;
            this.productionTimeOutsideOrders = productionTimeOutsideOrders;
            this.estimProdTime = estimProdTime;
            this.plannedDowntime = plannedDowntime;
            this.availabilityLoss = availabilityLoss;
            this.qualityLoss = qualityLoss;
            this.speedLoss = speedLoss;
            this.performanceLoss = performanceLoss;
            this.systemLoss = systemLoss;
            this.totalLoss = totalLoss;
            this.runTime = runTime;
            this.adequateProdTime = adequateProdTime;
            this.utilization = utilization;
            this.iee = iee;
        }


        /// <summary>
        /// Order values start at 1 and rise by one per property; DataContractSerializer writes base
        /// class members before these and then these in ascending Order, so reordering changes the
        /// element sequence peers see.
        /// </summary>
        [DataMember(Order = 1)]
        [DataDictionaryTerm("OEE")]
        public double? OEE
        {
            get { return this.oee; }
            protected set { this.oee = value; }
        }

        /// <summary>
        /// Formula text reads as a clamp to 0 to 100: an OEE of 112.4 corresponds to 100, -3 to 0,
        /// and 85 stays 85. The getter still just returns the stored field.
        /// </summary>
        [DataMember(Order = 2)]
        [DataDictionaryRelatedTerm("OEE")]
        [Formula("=OEE>100?=>100;OEE<0?=>0;OEE")]
        public double? OEE_capped
        {
            get { return this.oee_capped; }
            protected set { this.oee_capped = value; }
        }

        [DataMember(Order = 3)]
        [DataDictionaryTerm("Availability")]
        public double? Availability
        {
            get { return this.availability; }
            protected set { this.availability = value; }
        }

        [DataMember(Order = 4)]
        [DataDictionaryRelatedTerm("Availability")]
        [Formula("=Availability>100?=>100;Availability<0?=>0;Availability")]
        public double? Availability_capped
        {
            get { return this.availability_capped; }
            protected set { this.availability_capped = value; }
        }

        [DataMember(Order = 5)]
        [DataDictionaryTerm("Performance")]
        public double? Performance
        {
            get { return this.performance; }
            protected set { this.performance = value; }
        }

        [DataMember(Order = 6)]
        [DataDictionaryRelatedTerm("Performance")]
        [Formula("=Performance>100?=>100;Performance<0?=>0;Performance")]
        public double? Performance_capped
        {
            get { return this.performance_capped; }
            protected set { this.performance_capped = value; }
        }

        [DataMember(Order = 7)]
        [DataDictionaryTerm("Quality")]
        public double? Quality
        {
            get { return this.quality; }
            protected set { this.quality = value; }
        }

        [DataMember(Order = 8)]
        [DataDictionaryRelatedTerm("Quality")]
        [Formula("=Quality>100?=>100;Quality<0?=>0;Quality")]
        public double? Quality_capped
        {
            get { return this.quality_capped; }
            protected set { this.quality_capped = value; }
        }

        /// <summary>
        /// The term on this property is Planned Production Time, the name the AdequateProdTime
        /// formula refers to.
        /// </summary>
        [DataMember(Order = 9)]
        [DataDictionaryTerm("Planned Production Time")]
        public long PlanTime
        {
            get { return this.planTime; }
            protected set { this.planTime = value; }
        }

        /// <summary>
        /// DatabaseField names the table and column a goal is read from; OEE and availability goals
        /// come from ProdPlace columns, performance and quality goals from OperatorStation columns.
        /// </summary>
        [DataMember(Order = 10)]
        [DatabaseField("ProdPlace", "OEEGoal")]
        public double OEEGoal
        {
            get { return this.oeeGoal; }
            protected set { this.oeeGoal = value; }
        }

        [DataMember(Order = 11)]
        [DatabaseField("ProdPlace", "GoalPrc")]
        public double AvailabilityGoal
        {
            get { return this.availabilityGoal; }
            protected set { this.availabilityGoal = value; }
        }

        [DataMember(Order = 12)]
        [DatabaseField("OperatorStation", "OPEfficiency")]
        public double PerformanceGoal
        {
            get { return this.performanceGoal; }
            protected set { this.performanceGoal = value; }
        }

        [DataMember(Order = 13)]
        [DatabaseField("OperatorStation", "ScrappedGoalKass")]
        public double QualityGoal
        {
            get { return this.qualityGoal; }
            protected set { this.qualityGoal = value; }
        }

        [DataMember(Order = 14)]
        [DataDictionaryTerm("Loading")]
        public double? Loading
        {
            get { return this.loading; }
            protected set { this.loading = value; }
        }

        [DataMember(Order = 15)]
        [DataDictionaryTerm("TEEP")]
        public double? TEEP
        {
            get { return this.teep; }
            protected set { this.teep = value; }
        }

        [DataMember(Order = 16)]
        [DataDictionaryTerm("Total Time")]
        public int TotalTime
        {
            get { return this.totalTime; }
            protected set { this.totalTime = value; }
        }

        /// <summary>
        /// The property named ShedTime carries the term Scheduled Time; the member name is also the
        /// serialized element name, so renaming it changes the contract.
        /// </summary>
        [DataMember(Order = 17)]
        [DataDictionaryTerm("Scheduled Time")]
        public int ShedTime
        {
            get { return this.shedTime; }
            protected set { this.shedTime = value; }
        }

        /// <summary>
        /// AvailTime carries the term Production Time, which is the operand named in the
        /// ProductionTimeAfterSystemLoss formula.
        /// </summary>
        [DataMember(Order = 18)]
        [DataDictionaryTerm("Production Time")]
        public int AvailTime
        {
            get { return this.availTime; }
            protected set { this.availTime = value; }
        }

        [DataMember(Order = 19)]
        [DataDictionaryTerm("Produced Amount OEE")]
        public double TotalProducedAmount
        {
            get { return this.totalProducedAmount; }
            protected set { this.totalProducedAmount = value; }
        }

        [DataMember(Order = 20)]
        [DataDictionaryTerm("Scrapped Amount")]
        public double TotalScrappedAmount
        {
            get { return this.totalScrappedAmount; }
            protected set { this.totalScrappedAmount = value; }
        }

        [DataMember(Order = 21)]
        [DataDictionaryTerm("Production Time Within Orders")]
        public int ProductionTimeWithinOrders
        {
            get { return this.productionTimeWithinOrders; }
            protected set { this.productionTimeWithinOrders = value; }
        }

        /// <summary>
        /// Worked per the formula: AvailTime 420 and SystemLoss 15 give 405. The class does not
        /// compute it, so callers must keep the three values consistent.
        /// </summary>
        [DataMember(Order = 22)]
        [Formula("= Production Time - System Loss")]
        public int ProductionTimeAfterSystemLoss
        {
            get { return this.productionTimeAfterSystemLoss; }
            protected set { this.productionTimeAfterSystemLoss = value; }
        }

        [DataMember(Order = 23)]
        [DataDictionaryTerm("Production Time Outside Orders")]
        public int ProductionTimeOutsideOrders
        {
            get { return this.productionTimeOutsideOrders; }
            protected set { this.productionTimeOutsideOrders = value; }
        }

        [DataMember(Order = 24)]
        [DataDictionaryTerm("Estimated Production Time")]
        public float EstimProdTime
        {
            get { return this.estimProdTime; }
            protected set { this.estimProdTime = value; }
        }

        [DataMember(Order = 25)]
        [DataDictionaryTerm("Planned Downtime")]
        public int PlannedDowntime
        {
            get { return this.plannedDowntime; }
            protected set { this.plannedDowntime = value; }
        }

        [DataMember(Order = 26)]
        [DataDictionaryTerm("Availability Loss")]
        public int AvailabilityLoss
        {
            get { return this.availabilityLoss; }
            protected set { this.availabilityLoss = value; }
        }

        [DataMember(Order = 27)]
        [DataDictionaryTerm("Quality Loss")]
        public float QualityLoss
        {
            get { return this.qualityLoss; }
            protected set { this.qualityLoss = value; }
        }

        [DataMember(Order = 28)]
        [DataDictionaryTerm("Speed Loss")]
        public float SpeedLoss
        {
            get { return this.speedLoss; }
            protected set { this.speedLoss = value; }
        }

        [DataMember(Order = 29)]
        [DataDictionaryTerm("Performance Loss")]
        public float PerformanceLoss
        {
            get { return this.performanceLoss; }
            protected set { this.performanceLoss = value; }
        }

        [DataMember(Order = 30)]
        [DataDictionaryTerm("System Loss")]
        public int SystemLoss
        {
            get { return this.systemLoss; }
            protected set { this.systemLoss = value; }
        }

        /// <summary>
        /// Worked per the formula: AvailabilityLoss 30 plus PerformanceLoss 12.5 plus QualityLoss
        /// 4.5 gives 47. SpeedLoss and SystemLoss are not terms of this sum.
        /// </summary>
        [DataMember(Order = 31)]
        [Formula("= Availability Loss + Performance Loss + Quality Loss")]
        public float TotalLoss
        {
            get { return this.totalLoss; }
            protected set { this.totalLoss = value; }
        }

        [DataMember(Order = 32)]
        [DataDictionaryTerm("Run Time")]
        public int RunTime
        {
            get { return this.runTime; }
            protected set { this.runTime = value; }
        }

        /// <summary>
        /// With PlanTime 480 and TotalLoss 47 the formula gives 433; the value is stored as passed,
        /// so it only matches the formula if the caller computed it that way.
        /// </summary>
        [DataMember(Order = 33)]
        [DataDictionaryTerm("Adequate Production Time")]
        [Formula("= Planned Production Time - Total Loss")]
        public float AdequateProdTime
        {
            get { return this.adequateProdTime; }
            protected set { this.adequateProdTime = value; }
        }

        [DataMember(Order = 34)]
        [DataDictionaryTerm("Utilization")]
        public float? Utilization
        {
            get { return this.utilization; }
            protected set { this.utilization = value; }
        }

        /// <summary>
        /// IEE and IEEGoal are the last ordered members. New members should take a higher Order so
        /// the existing sequence stays unchanged.
        /// </summary>
        [DataMember(Order = 35)]
        [DataDictionaryTerm("IEE")]
        public float? IEE
        {
            get { return this.iee; }
            protected set { this.iee = value; }
        }

        /// <summary>
        /// The constructor takes no IEE goal, so on a constructed object this stays the float
        /// default 0, matching the Term text, unless a derived type assigns it or a deserialized
        /// message supplies a value.
        /// </summary>
        [DataMember(Order = 36)]
        [Term("Always zero")]
        public float IEEGoal
        {
            get { return this.ieeGoal; }
            protected set { this.ieeGoal = value; }
        }
        /// <summary>
        /// Unlike the private backing fields above, this one is protected, so derived types can
        /// write it directly without the setter.
        /// </summary>
        protected float ieeGoal;
    }
}

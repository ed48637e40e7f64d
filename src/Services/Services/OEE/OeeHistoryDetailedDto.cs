/*
 * Carries the same OEE figures as the single-period contract, plus explicit start and end
 * timestamps, as a data contract whose setters are open only to derived types. The constructor
 * passes place identifiers, period key and time zone to BaseDTOForPeriod and stores every other
 * argument unchanged; each property returns its field. The two timestamps are kept as DateTime in
 * memory but serialized as text through private wrapper properties that call the inherited
 * DateTimeToString and StringToDateTime. Nothing is computed, clamped or checked here; the Formula
 * and DataDictionaryTerm attributes record relations the caller must already have satisfied.
 */
using System;
using System.Runtime.Serialization;

using ZENDADOR.Abstract.Entities;
using ZENDADOR.Abstract.Attributes;

namespace ZENDADOR.Services.Services.OEE
{
    /// <summary>
    /// Contract name OeeHistoryDetailed is what peers see; unlike the single-period contract it has
    /// no IEE or IEEGoal members, so its ordered members end at 34.
    /// </summary>
    [DataContract(Name = "OeeHistoryDetailed", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class OeeHistoryDetailedDto : BaseDTOForPeriod
    {
        #region private fields

        /// <summary>
        /// Backing fields for the timestamps; they carry no DataMember and reach the wire only
        /// through the string wrappers.
        /// </summary>
        private DateTime periodStart;
        private DateTime periodEnd;
        private double? oee;
        /// <summary>
        /// Capped ratios get camelCase fields here, while the properties keep the underscore names
        /// such as OEE_capped, which are what the serializer writes by default.
        /// </summary>
        private double? oeeCapped;
        private double? availability;
        private double? availabilityCapped;
        private double? performance;
        private double? performanceCapped;
        private double? quality;
        private double? qualityCapped;
        /// <summary>
        /// Planned time is the only long time figure; the rest are int, and the losses that can be
        /// fractional are float.
        /// </summary>
        private long planTime;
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
        private float estimProdTime;
        private int plannedDowntime;
        private int availabilityLoss;
        private float qualityLoss;
        private float speedLoss;
        private float performanceLoss;
        private int systemLoss;
        private float totalLoss;
        private int runTime;
        private float adequateProdTime;
        private float? utilization;
        #endregion

        /// <summary>
        /// Available only to derived types, which can then fill values through the protected
        /// setters.
        /// </summary>
        protected OeeHistoryDetailedDto() { }

        /// <summary>
        /// periodStart and periodEnd sit between the base arguments and the metrics; the remaining
        /// parameters follow the single-period constructor's order without the IEE values, and
        /// since many neighbours share a type, a swapped pair compiles and lands in the wrong
        /// property.
        /// </summary>
        public OeeHistoryDetailedDto(
            int prodplaceId, string impMachineId, string maintSysExternalId, long? periodKeyId, TimeZoneInfo zone,
            DateTime periodStart, DateTime periodEnd, double? oee, double? oeeCapped, double? availability, double? availabilityCapped, double? performance, double? performanceCapped,
            double? quality, double? qualityCapped, long planTime, double oeeGoal, double availabilityGoal, double performanceGoal, double qualityGoal, double? loading, double? teep, int totalTime, int shedTime, int availTime,
            double totalProducedAmount, double totalScrappedAmount, int productionTimeWithinOrders, int productionTimeAfterSystemLoss, int productionTimeOutsideOrders, float estimProdTime,
            int plannedDowntime, int availabilityLoss, float qualityLoss, float speedLoss, float performanceLoss, int systemLoss, float totalLoss,
            int runTime, float adequateProdTime, float? utilization)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {
            // Stored as given: nothing checks that periodStart precedes periodEnd or that either
            // matches the period key passed to the base.
            this.periodStart = periodStart;
            this.periodEnd = periodEnd;
            this.oee = oee;
            this.oeeCapped = oeeCapped;
            this.availability = availability;
            this.availabilityCapped = availabilityCapped;
            this.performance = performance;
            this.performanceCapped = performanceCapped;
            this.quality = quality;
            this.qualityCapped = qualityCapped;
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
        }

        /// <summary>
        /// Exposes the start as a DateTime to code while the contract carries it as a string via
        /// PeriodStartForSerialization.
        /// </summary>
        public DateTime PeriodStart
        {
            get { return this.periodStart; }
            protected set { this.periodStart = value; }
        }

        /// <summary>
        /// Private, yet still serialized because DataContractSerializer honours DataMember on
        /// non-public members. It has no Order, so both timestamp wrappers are written before every
        /// ordered member, and being unordered they go alphabetically: PeriodEnd first, then
        /// PeriodStart.
        /// </summary>
        [DataMember(Name = "PeriodStart")]
        private string PeriodStartForSerialization
        {
            // The text form comes from the inherited DateTimeToString; any change to that format
            // must be mirrored in StringToDateTime or round trips stop matching.
            get { return DateTimeToString(PeriodStart); }
            // Runs during deserialization and writes through the protected PeriodStart setter, so
            // the DateTime field is rebuilt from the parsed text.
            set { PeriodStart = StringToDateTime(value); }
        }

        /// <summary>
        /// Same pattern as PeriodStart: a DateTime for code, a string on the wire through
        /// PeriodEndForSerialization.
        /// </summary>
        public DateTime PeriodEnd
        {
            get { return this.periodEnd; }
            protected set { this.periodEnd = value; }
        }

        /// <summary>
        /// Name pins the element to PeriodEnd, so renaming this private property does not change
        /// the contract.
        /// </summary>
        [DataMember(Name = "PeriodEnd")]
        private string PeriodEndForSerialization
        {
            get { return DateTimeToString(PeriodEnd); }
            set { PeriodEnd = StringToDateTime(value); }
        }

        /// <summary>
        /// Ordered members start at 1; DataContractSerializer writes base class members first, then
        /// the unordered timestamp wrappers, then these by ascending Order.
        /// </summary>
        [DataMember(Order = 1)]
        [DataDictionaryTerm("OEE")]
        public double? OEE
        {
            get { return this.oee; }
            protected set { this.oee = value; }
        }

        /// <summary>
        /// Formula text describes a clamp to 0 to 100, so an OEE of 104 maps to 100 and -2 to 0;
        /// the getter returns the stored oeeCapped unchanged, so the caller must clamp.
        /// </summary>
        [DataMember(Order = 2)]
        [DataDictionaryRelatedTerm("OEE")]
        [Formula("=OEE>100?=>100;OEE<0?=>0;OEE")]
        public double? OEE_capped
        {
            get { return this.oeeCapped; }
            protected set { this.oeeCapped = value; }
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
            get { return this.availabilityCapped; }
            protected set { this.availabilityCapped = value; }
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
            get { return this.performanceCapped; }
            protected set { this.performanceCapped = value; }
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
            get { return this.qualityCapped; }
            protected set { this.qualityCapped = value; }
        }

        /// <summary>
        /// The term Planned Production Time is the name used by the AdequateProdTime formula.
        /// </summary>
        [DataMember(Order = 9)]
        [DataDictionaryTerm("Planned Production Time")]
        public long PlanTime
        {
            get { return this.planTime; }
            protected set { this.planTime = value; }
        }

        /// <summary>
        /// Goals are non-nullable, so an unset goal reads 0; DatabaseField records the ProdPlace or
        /// OperatorStation column each one is sourced from.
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
        /// ShedTime carries the term Scheduled Time; the member name doubles as the serialized
        /// element name, so it must stay as is for existing peers.
        /// </summary>
        [DataMember(Order = 17)]
        [DataDictionaryTerm("Scheduled Time")]
        public int ShedTime
        {
            get { return this.shedTime; }
            protected set { this.shedTime = value; }
        }

        /// <summary>
        /// AvailTime carries the term Production Time, the first operand of the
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
        /// Worked per the formula: AvailTime 300 and SystemLoss 20 give 280; since the class stores
        /// what it receives, the three values agree only if the caller made them agree.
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

        /// <summary>
        /// System loss is int and is absent from TotalLoss; it only appears in the
        /// ProductionTimeAfterSystemLoss formula.
        /// </summary>
        [DataMember(Order = 30)]
        [DataDictionaryTerm("System Loss")]
        public int SystemLoss
        {
            get { return this.systemLoss; }
            protected set { this.systemLoss = value; }
        }

        /// <summary>
        /// Worked per the formula: AvailabilityLoss 25 plus PerformanceLoss 10.5 plus QualityLoss 3
        /// gives 38.5, which is why the total is a float though AvailabilityLoss is an int.
        /// SpeedLoss is not a term.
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
        /// With PlanTime 300 and TotalLoss 38.5 the formula gives 261.5; the value is not derived
        /// here.
        /// </summary>
        [DataMember(Order = 33)]
        [DataDictionaryTerm("Adequate Production Time")]
        [Formula("= Planned Production Time - Total Loss")]
        public float AdequateProdTime
        {
            get { return this.adequateProdTime; }
            protected set { this.adequateProdTime = value; }
        }

        /// <summary>
        /// Utilization is nullable like the ratios, so null passes through; it holds the highest
        /// Order in this class at 34.
        /// </summary>
        [DataMember(Order = 34)]
        [DataDictionaryTerm("Utilization")]
        public float? Utilization
        {
            get { return this.utilization; }
            protected set { this.utilization = value; }
        }
    }
}

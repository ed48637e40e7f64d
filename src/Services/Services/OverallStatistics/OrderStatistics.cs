/*
 * Carries the statistics for one order as a serializable data contract. The shared OEE figures,
 * losses and order header values go to BaseOrderStatistics through the constructor. This class
 * keeps the extra order, planning, cost, custom-field-name and order-batch values. Values enter
 * through the long positional constructor, through subclasses using the protected setters, or
 * through deserialization; outside code can only read them. Each nullable date reaches the wire
 * through a private string twin that round-trips it with DateTimeNullableToString and
 * StringToDateTimeNullable. The class does no calculation of its own: DatabaseField, Term and
 * DataDictionaryTerm only tag members for code that reads those attributes.
 */
using System;
using System.Collections.Generic;
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Services.Services;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.OverallStatistics {
	/// <summary>
	/// The explicit Name and Namespace fix the contract identity on the wire, independent of the
	/// CLR namespace. Moving or renaming the class keeps it compatible with peers, but editing
	/// either string breaks them.
	/// </summary>
	[DataContract(Name = "OrderStatistics", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
	public class OrderStatistics : BaseOrderStatistics {

        #region Private fields

        /// <summary>
        /// Backing fields for the public properties below. The constructor fills the ones up to
        /// csFields, except puTimeEnd through unit. Those stay at their defaults (null, 0 or false)
        /// until a subclass setter or deserialization supplies them.
        /// </summary>
        private int? changeOverTimeSec;
        private DateTime? updated;
        private int? flag;
        private string extra;
        private float? opUnitTime;
        private int? first;
        private int? second;
        private float? amountPerUnit;

        private DateTime? startTime_planned;
        private DateTime? endTime_planned;
        private long? reportNo;
        private DateTime? prodTime_planned;
        private DateTime? imported;
        private float? numberOfPersonsPlanned;
        private float? numberOfPersonsUsed;
        private string toWorkCenter;
        private int? percLowerPlanned;
        private int? percGreaterPlanned;
        private int? exportStatus;
        private DateTime? exportDate;
        private float? amountPerPulseStart;
        private float? opUnitTimeInclPlanningFactor;
        private string reportId;
        private int? orderMaterialSequence;
        private decimal? fixtureWeight;
        private int? statusMPS;
        private float? materialCostPerUnit;
        private float? salesPrice;
        private float? orderSpecificCost;
        private string articleType;
        private string customerName;
        private float? goalCycleTimeMachine;
        private string cs1Name;
        private string cs2Name;
        private string cs3Name;
        private string cs4Name;
        private string cs5Name;
        private string cs6Name;
        private string cs7Name;
        private string cs8Name;
        private string cs9Name;
        private string cs10Name;
        private string cs11Name;
        private string cs12Name;
        private string cs13Name;
        private string cs14Name;
        private string articleDescription;
        private DateTime? firstObStartTime;
        private DateTime? firstObEndTime;
        private DateTime? lastObStartTime;
        private DateTime? lastObEndTime;
        private int? downtimeOccasionCount;
        private double? medianSpeedInSeconds;
        private double? medianSpeedInUnits;
        /// <summary>
        /// None of the fields from here through unit is a constructor argument, so a freshly
        /// constructed instance reports null for them.
        /// </summary>
        private float? puTimeEnd;
        private float? puTimeStart;
        private float? puTimeScrapped;
        private float? lastBatchTotalProducedAmount;
        private string amountPerScrapUnit;
        /// <summary>
        /// Non-nullable like distributionFactor and useStartCounter, so "not supplied" can't be
        /// told apart from a real 0 or false.
        /// </summary>
        private float amountPerScrapFactor;
        private float distributionFactor;
        private string operation;
        private int? unitId;
        private bool? manualOrderHandle;
        private int? multipleOrdersType;
        private bool useStartCounter;
        private string unit;
        /// <summary>
        /// Holds whatever sequence the caller passed, without copying it. A lazily evaluated
        /// sequence is enumerated each time it is read, including when it is serialized.
        /// </summary>
        private IEnumerable<CsField> csFields;

        #endregion

        #region Protected fields

        /// <summary>
        /// Protected rather than private, so subclasses can assign it directly as well as through
        /// the protected LastBatchProducedAmount setter.
        /// </summary>
        protected float? lastBatchProducedAmount;

        #endregion 

        #region Constructors 

        /// <summary>
        /// Lets subclasses build an instance and fill it through the protected setters.
        /// DataContractSerializer creates instances without running constructors, so field
        /// initializers or logic added here won't run for deserialized objects.
        /// </summary>
        protected OrderStatistics() : base() { }

        /// <summary>
        /// Every argument before changeOverTimeSec, including medianCycleTimeInSeconds and
        /// medianCycleTimeInUnits, is passed straight to the base constructor. Only the remaining
        /// ones are stored here. Runs of same-typed parameters (many double?, the cs names, the
        /// DateTime? values) mean swapped positional arguments compile without error. Note that
        /// downtimeOccasionCount sits between the first and last order-batch times.
        /// </summary>
        public OrderStatistics(int prodplaceId, string impMachineId, string maintSysExternalId, long? periodKeyId, TimeZoneInfo zone, int operatorStation_Id, int scheduledTime, int plannedTime, int notPlanProd, int availLoss, int technicalAvailabilityLoss, int speedLoss, int reworkLoss, int systemLoss, int availTime, int prodTime, int runTime, double? totalProducedAmountOEE, double? totalScrappedAmountOEE, double? approvedAmountOEE, double? totalProducedAmount, double? totalScrappedAmount, double? approvedAmount, int speedCalcLoss, int estimProdTime, double? availability, double? availability_capped, double? performance, double? performance_capped, double? quality, double? quality_capped, double? oee, double? oee_capped, double? oeeGoal, double? availabilityGoal, double? performanceGoal, double? qualityGoal, double? goalCycleTimeInSeconds, double? goalCycleTimeInUnits, double? cycleTimeInSeconds, double? cycleTimeInUnits, double? speedGoalInSeconds, double? speedGoalInUnits, double? speedInSeconds, double? speedInUnits, double autoScrap, double autoScrapOEE, double? paceInSeconds, double? paceInUnits, int totalTime, double? paceGoalInSeconds, double? paceGoalInUnits, double? availabilityPerformance, int performanceLoss, int qualityLoss, double? iee, double? qualityRatio, double? technicalAvailability, double? technicalAvailabilityGoal, int? article_Id, double? loading, double? teep, double? scrapLoss, double? machineGoalCycleTime, double? machineCycleTimeInSeconds, double? machineCycleTimeInUnits, double? motbf, double? mtbd, double? mtbf, double? mtta, double? mttr, double? mcbf, double? mpabf, string articleNumber, string notes, double riggTime, string cs1, string cs2, string cs3, string cs4, string cs5, string cs6, string cs7, string cs8, string prodPlaceName, string operatorStationName, string amountUnit, int order_Id, string orderNumber, int? userId, bool completed, double? estimatedAmount, bool active, string productDescription, double? numberOfPersonsCurrent, int? priority, DateTime? orderStartTime, DateTime? orderEndTime, double? medianCycleTimeInSeconds, double? medianCycleTimeInUnits, double? medianSpeedInSeconds, double? medianSpeedInUnits, int? changeOverTimeSec, DateTime? updated, int? flag, string extra, float? opUnitTime, int? first, int? second, float? amountPerUnit, DateTime? startTime_planned, DateTime? endTime_planned, long? reportNo, DateTime? prodTime_planned, DateTime? imported, float? numberOfPersonsPlanned, float? numberOfPersonsUsed, string toWorkCenter, int? percLowerPlanned, int? percGreaterPlanned, int? exportStatus, DateTime? exportDate, float? amountPerPulseStart, float? opUnitTimeInclPlanningFactor, string reportId, int? orderMaterialSequence, decimal? fixtureWeight, int? statusMPS, float? materialCostPerUnit, float? salesPrice, float? orderSpecificCost, string articleType, string customerName, float? goalCycleTimeMachine, string cs1Name, string cs2Name, string cs3Name, string cs4Name, string cs5Name, string cs6Name, string cs7Name, string cs8Name, string cs9Name, string cs10Name, string cs11Name, string cs12Name, string cs13Name, string cs14Name, string articleDescription, DateTime? firstObStartTime, DateTime? firstObEndTime, int? downtimeOccasionCount, DateTime? lastObStartTime, DateTime? lastObEndTime, IEnumerable<CsField> csFields) : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone, operatorStation_Id, scheduledTime, plannedTime, notPlanProd, availLoss, technicalAvailabilityLoss, speedLoss, reworkLoss, systemLoss, availTime, prodTime, runTime, totalProducedAmountOEE, totalScrappedAmountOEE, approvedAmountOEE, totalProducedAmount, totalScrappedAmount, approvedAmount, speedCalcLoss, estimProdTime, availability, availability_capped, performance, performance_capped, quality, quality_capped, oee, oee_capped, oeeGoal, availabilityGoal, performanceGoal, qualityGoal, goalCycleTimeInSeconds, goalCycleTimeInUnits, cycleTimeInSeconds, cycleTimeInUnits, speedGoalInSeconds, speedGoalInUnits, speedInSeconds, speedInUnits, autoScrap, autoScrapOEE, paceInSeconds, paceInUnits, totalTime, paceGoalInSeconds, paceGoalInUnits, availabilityPerformance, performanceLoss, qualityLoss, iee, qualityRatio, technicalAvailability, technicalAvailabilityGoal, article_Id, loading, teep, scrapLoss, machineGoalCycleTime, machineCycleTimeInSeconds, machineCycleTimeInUnits, motbf, mtbd, mtbf, mtta, mttr, mcbf, mpabf, articleNumber, notes, riggTime, cs1, cs2, cs3, cs4, cs5, cs6, cs7, cs8, prodPlaceName, operatorStationName, amountUnit, order_Id, orderNumber, userId, completed, estimatedAmount, active, productDescription, numberOfPersonsCurrent, priority, orderStartTime, orderEndTime, medianCycleTimeInSeconds, medianCycleTimeInUnits) {

            // Each parameter has the same name as its field, so the this. prefix is what targets
            // the field. Without it the parameter is assigned to itself and the field keeps its
            // default.
            this.changeOverTimeSec = changeOverTimeSec;
            this.updated = updated;
            this.flag = flag;
            this.extra = extra;
            this.opUnitTime = opUnitTime;
            this.first = first;
            this.second = second;
            this.amountPerUnit = amountPerUnit;
            this.startTime_planned = startTime_planned;
            this.endTime_planned = endTime_planned;
            this.reportNo = reportNo;
            this.prodTime_planned = prodTime_planned;
            this.imported = imported;
            this.numberOfPersonsPlanned = numberOfPersonsPlanned;
            this.numberOfPersonsUsed = numberOfPersonsUsed;
            this.toWorkCenter = toWorkCenter;
            this.percLowerPlanned = percLowerPlanned;
            this.percGreaterPlanned = percGreaterPlanned;
            this.exportStatus = exportStatus;
            this.exportDate = exportDate;
            this.amountPerPulseStart = amountPerPulseStart;
            this.opUnitTimeInclPlanningFactor = opUnitTimeInclPlanningFactor;
            this.reportId = reportId;
            this.orderMaterialSequence = orderMaterialSequence;
            this.fixtureWeight = fixtureWeight;
            this.statusMPS = statusMPS;
            this.materialCostPerUnit = materialCostPerUnit;
            this.salesPrice = salesPrice;
            this.orderSpecificCost = orderSpecificCost;
            this.articleType = articleType;
            this.customerName = customerName;
            this.goalCycleTimeMachine = goalCycleTimeMachine;
            this.cs1Name = cs1Name;
            this.cs2Name = cs2Name;
            this.cs3Name = cs3Name;
            this.cs4Name = cs4Name;
            this.cs5Name = cs5Name;
            this.cs6Name = cs6Name;
            this.cs7Name = cs7Name;
            this.cs8Name = cs8Name;
            this.cs9Name = cs9Name;
            this.cs10Name = cs10Name;
            this.cs11Name = cs11Name;
            this.cs12Name = cs12Name;
            this.cs13Name = cs13Name;
            this.cs14Name = cs14Name;
            this.articleDescription = articleDescription;
            this.firstObStartTime = firstObStartTime;
            this.firstObEndTime = firstObEndTime;
            this.downtimeOccasionCount = downtimeOccasionCount;
            this.lastObStartTime = lastObStartTime;
            this.lastObEndTime = lastObEndTime;
            // The median speed values are kept in this class, while the median cycle time values
            // passed alongside them went to the base. Neither is computed from the other here.
            this.medianSpeedInSeconds = medianSpeedInSeconds;
            this.medianSpeedInUnits = medianSpeedInUnits;
            // The last constructor assignment. The fields not mentioned above are deliberately
            // left at their defaults.
            this.csFields = csFields;

        }

        #endregion

        #region Public properties 

        /// <summary>
        /// Unlike its neighbours, this member carries a DataDictionaryTerm instead of a
        /// DatabaseField, so attribute-driven code will not map it to an Orders column.
        /// </summary>
        [DataMember(Order = 1)]
        [DataDictionaryTerm("Change Over Time")]
        public int? ChangeOverTimeSec {
			get { return this.changeOverTimeSec; }
			protected set { this.changeOverTimeSec = value; }
        }

        /// <summary>
        /// All members with Order = 1 serialize after the members without an Order (the date
        /// strings and CsFields). Within that group they are sorted alphabetically by member name,
        /// so adding or renaming one can move it relative to the others on the wire.
        /// </summary>
        [DataMember(Order = 1)]
        [DatabaseField("Orders", "Flag")]
        public int? Flag {
            get { return this.flag; }
            protected set { this.flag = value; }
        }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "Extra")]
        public string Extra {
            get { return this.extra; }
            protected set { this.extra = value; }
        }

        /// <summary>
        /// The property name spells OPUnitTime with capitals, and that exact spelling becomes the
        /// serialized element name. Changing its case changes the contract.
        /// </summary>
        [DataMember(Order = 1)]
        [DatabaseField("Orders", "OPUnitTime")]
        public float? OPUnitTime {
            get { return this.opUnitTime; }
            protected set { this.opUnitTime = value; }
        }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "First")]
        public int? First {
            get { return this.first; }
            protected set { this.first = value; }
        }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "Second")]
        public int? Second {
            get { return this.second; }
            protected set { this.second = value; }
        }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "AmountPerUnit")]
        public float? AmountPerUnit {
            get { return this.amountPerUnit; }
            protected set { this.amountPerUnit = value; }
        }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "ReportNo")]
        public long? ReportNo {
            get { return this.reportNo; }
            protected set { this.reportNo = value; }
        }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "NumberOfPersonsPlanned")]
        public float? NumberOfPersonsPlanned {
            get { return this.numberOfPersonsPlanned; }
            protected set { this.numberOfPersonsPlanned = value; }
        }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "NumberOfPersonsUsed")]
        public float? NumberOfPersonsUsed {
            get { return this.numberOfPersonsUsed; }
            protected set { this.numberOfPersonsUsed = value; }
        }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "ToWorkCenter")]
        public string ToWorkCenter {
            get { return this.toWorkCenter; }
            protected set { this.toWorkCenter = value; }
        }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "PercLowerPlanned")]
        public int? PercLowerPlanned {
            get { return this.percLowerPlanned; }
            protected set { this.percLowerPlanned = value; }
        }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "PercGreaterPlanned")]
        public int? PercGreaterPlanned {
            get { return this.percGreaterPlanned; }
            protected set { this.percGreaterPlanned = value; }
        }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "ExportStatus")]
        public int? ExportStatus {
            get { return this.exportStatus; }
            protected set { this.exportStatus = value; }
        }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "AmountPerPulseStart")]
        public float? AmountPerPulseStart {
            get { return this.amountPerPulseStart; }
            protected set { this.amountPerPulseStart = value; }
        }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "OPUnitTimeInclPlanningFactor")]
        public float? OPUnitTimeInclPlanningFactor {
            get { return this.opUnitTimeInclPlanningFactor; }
            protected set { this.opUnitTimeInclPlanningFactor = value; }
        }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "ReportId")]
        public string ReportId {
            get { return this.reportId; }
            protected set { this.reportId = value; }
        }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "OrderMaterialSequence")]
        public int? OrderMaterialSequence {
            get { return this.orderMaterialSequence; }
            protected set { this.orderMaterialSequence = value; }
        }

        /// <summary>
        /// Kept as decimal, unlike the float cost and amount members around it, so its value
        /// survives serialization without float rounding.
        /// </summary>
        [DataMember(Order = 1)]
        [DatabaseField("Orders", "FixtureWeight")]
        public decimal? FixtureWeight {
            get { return this.fixtureWeight; }
            protected set { this.fixtureWeight = value; }
        }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "StatusMPS")]
        public int? StatusMPS {
            get { return this.statusMPS; }
            protected set { this.statusMPS = value; }
        }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "MaterialCostPerUnit")]
        public float? MaterialCostPerUnit {
            get { return this.materialCostPerUnit; }
            protected set { this.materialCostPerUnit = value; }
        }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "SalesPrice")]
        public float? SalesPrice {
            get { return this.salesPrice; }
            protected set { this.salesPrice = value; }
        }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "OrderSpecificCost")]
        public float? OrderSpecificCost {
            get { return this.orderSpecificCost; }
            protected set { this.orderSpecificCost = value; }
        }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "ArticleType")]
        public string ArticleType {
            get { return this.articleType; }
            protected set { this.articleType = value; }
        }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "CustomerName")]
        public string CustomerName {
            get { return this.customerName; }
            protected set { this.customerName = value; }
        }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "GoalCycleTimeMachine")]
        public float? GoalCycleTimeMachine {
            get { return this.goalCycleTimeMachine; }
            protected set { this.goalCycleTimeMachine = value; }
        }

        /// <summary>
        /// CS1Name through CS14Name hold names only; the matching cs1 to cs8 values go to the base.
        /// The base takes eight values, while fourteen names are stored here.
        /// </summary>
        [DataMember(Order = 1)]
        [Term("CS1 field name")]
        public string CS1Name {
            get { return this.cs1Name; }
            protected set { this.cs1Name = value; }
        }

        [DataMember(Order = 1)]
        [Term("CS2 field name")]
        public string CS2Name {
            get { return this.cs2Name; }
            protected set { this.cs2Name = value; }
        }

        [DataMember(Order = 1)]
        [Term("CS3 field name")]
        public string CS3Name {
            get { return this.cs3Name; }
            protected set { this.cs3Name = value; }
        }

        [DataMember(Order = 1)]
        [Term("CS4 field name")]
        public string CS4Name {
            get { return this.cs4Name; }
            protected set { this.cs4Name = value; }
        }

        [DataMember(Order = 1)]
        [Term("CS5 field name")]
        public string CS5Name {
            get { return this.cs5Name; }
            protected set { this.cs5Name = value; }
        }

        [DataMember(Order = 1)]
        [Term("CS6 field name")]
        public string CS6Name {
            get { return this.cs6Name; }
            protected set { this.cs6Name = value; }
        }

        [DataMember(Order = 1)]
        [Term("CS7 field name")]
        public string CS7Name {
            get { return this.cs7Name; }
            protected set { this.cs7Name = value; }
        }

        [DataMember(Order = 1)]
        [Term("CS8 field name")]
        public string CS8Name {
            get { return this.cs8Name; }
            protected set { this.cs8Name = value; }
        }

        [DataMember(Order = 1)]
        [Term("CS9 field name")]
        public string CS9Name {
            get { return this.cs9Name; }
            protected set { this.cs9Name = value; }
        }

        [DataMember(Order = 1)]
        [Term("CS10 field name")]
        public string CS10Name {
            get { return this.cs10Name; }
            protected set { this.cs10Name = value; }
        }

        [DataMember(Order = 1)]
        [Term("CS11 field name")]
        public string CS11Name {
            get { return this.cs11Name; }
            protected set { this.cs11Name = value; }
        }

        [DataMember(Order = 1)]
        [Term("CS12 field name")]
        public string CS12Name {
            get { return this.cs12Name; }
            protected set { this.cs12Name = value; }
        }

        [DataMember(Order = 1)]
        [Term("CS13 field name")]
        public string CS13Name {
            get { return this.cs13Name; }
            protected set { this.cs13Name = value; }
        }

        [DataMember(Order = 1)]
        [Term("CS14 field name")]
        public string CS14Name {
            get { return this.cs14Name; }
            protected set { this.cs14Name = value; }
        }

        /// <summary>
        /// Serialized as ArticleDescription but tagged with the ProductDescription column. Its
        /// value comes from the articleDescription argument, not from the productDescription
        /// argument that the base receives.
        /// </summary>
        [DataMember(Order = 1)]
        [DatabaseField("Orders", "ProductDescription")]
        public string ArticleDescription {
            get { return this.articleDescription; }
            protected set { this.articleDescription = value; }
        }

        /// <summary>
        /// Stored as supplied to the constructor. Changing MedianCycleTimeInSeconds later does not
        /// update this value.
        /// </summary>
        [DataMember(Order = 1)]
        [Term("Reversed value of MedianCycleTimeInSeconds")]
        public double? MedianSpeedInSeconds {
            get { return this.medianSpeedInSeconds; }
            protected set { this.medianSpeedInSeconds = value; }
        }

        [DataMember(Order = 1)]
        [Term("Reversed value of MedianCycleTimeInUnits")]
        public double? MedianSpeedInUnits {
            get { return this.medianSpeedInUnits; }
            protected set { this.medianSpeedInUnits = value; }
        }

        /// <summary>
        /// PUTimeEnd, PUTimeStart and PUTimeScrapped have no constructor parameter. They are filled
        /// only by a subclass or by deserialization.
        /// </summary>
        [DataMember(Order = 1)]
        [Term("PUTimeEnd")]
        public float? PUTimeEnd {
            get { return this.puTimeEnd; }
            protected set { this.puTimeEnd = value; }
        }

        [DataMember(Order = 1)]
        [Term("PUTimeStart")]
        public float? PUTimeStart {
            get { return this.puTimeStart; }
            protected set { this.puTimeStart = value; }
        }

        [DataMember(Order = 1)]
        [Term("PUTimeScrapped")]
        public float? PUTimeScrapped {
            get { return this.puTimeScrapped; }
            protected set { this.puTimeScrapped = value; }
        }

        [DataMember(Order = 1)]
        [Term("LastBatchTotalProducedAmount")]
        public float? LastBatchTotalProducedAmount {
            get { return this.lastBatchTotalProducedAmount; }
            protected set { this.lastBatchTotalProducedAmount = value; }
        }

        /// <summary>
        /// Typed as string, unlike AmountPerScrapFactor below. Code combining the two must parse
        /// this value first.
        /// </summary>
        [DataMember(Order = 1)]
        [Term("AmountPerScrapUnit")]
        public string AmountPerScrapUnit {
            get { return this.amountPerScrapUnit; }
            protected set { this.amountPerScrapUnit = value; }
        }

        /// <summary>
        /// This is a non-nullable float, so an unset value serializes as 0 rather than being
        /// omitted.
        /// </summary>
        [DataMember(Order = 1)]
        [Term("AmountPerScrapFactor")]
        public float AmountPerScrapFactor {
            get { return this.amountPerScrapFactor; }
            protected set { this.amountPerScrapFactor = value; }
        }

        /// <summary>
        /// Defaults to 0 on a constructed instance, since no constructor argument sets it. Any
        /// consumer that divides or scales by it sees 0 unless a subclass or incoming data sets it.
        /// </summary>
        [DataMember(Order = 1)]
        [Term("DistributionFactor")]
        public float DistributionFactor {
            get { return this.distributionFactor; }
            protected set { this.distributionFactor = value; }
        }

        [DataMember(Order = 1)]
        [Term("Operation")]
        public string Operation {
            get { return this.operation; }
            protected set { this.operation = value; }
        }

        [DataMember(Order = 1)]
        [Term("Unit")]
        public string Unit {
            get { return this.unit; }
            protected set { this.unit = value; }
        }

        /// <summary>
        /// A plain bool, so instances built by the constructor report false.
        /// </summary>
        [DataMember(Order = 1)]
        [Term("UseStartCounter")]
        public bool UseStartCounter {
            get { return this.useStartCounter; }
            protected set { this.useStartCounter = value; }
        }

        /// <summary>
        /// Nullable bool: null, false and true are three distinct states on the wire. This differs
        /// from UseStartCounter, which cannot be null.
        /// </summary>
        [DataMember(Order = 1)]
        [Term("ManualOrderHandle")]
        public bool? ManualOrderHandle {
            get { return this.manualOrderHandle; }
            protected set { this.manualOrderHandle = value; }
        }

        [DataMember(Order = 1)]
        [Term("MultipleOrdersType")]
        public int? MultipleOrdersType {
            get { return this.multipleOrdersType; }
            protected set { this.multipleOrdersType = value; }
        }

        [DataMember(Order = 1)]
        [Term("UnitId")]
        public int? UnitId {
            get { return this.unitId; }
            protected set { this.unitId = value; }
        }

        /// <summary>
        /// Tagged with the OrderBatch ProducedAmount column; its backing field is the protected
        /// lastBatchProducedAmount. LastBatchTotalProducedAmount above is a separate value with no
        /// database tag.
        /// </summary>
        [DataMember(Order = 1)]
        [DatabaseField("OrderBatch", "ProducedAmount")]
        public float? LastBatchProducedAmount {
            get { return this.lastBatchProducedAmount; }
            protected set { this.lastBatchProducedAmount = value; }
        }

        /// <summary>
        /// Set from the constructor's downtimeOccasionCount argument. Null means none was supplied,
        /// which differs from a count of 0.
        /// </summary>
        [DataMember(Order = 1)]
        [DataDictionaryTerm("DowntimeOccasion count")]
        public int? DowntimeOccasionCount {
            get { return this.downtimeOccasionCount; }
            protected set { this.downtimeOccasionCount = value; }
        }

        #region Order dates

        /// <summary>
        /// The public date members have no DataMember. The serializer reads and writes them only
        /// through the private string property that follows each one.
        /// </summary>
        [DatabaseField("Orders", "Updated")]
        public DateTime? Updated {
            get { return this.updated; }
            protected set { this.updated = value; }
        }
        /// <summary>
        /// Serializes Updated as text. The getter formats through DateTimeNullableToString and the
        /// setter parses through StringToDateTimeNullable, then assigns through Updated's protected
        /// setter. The two helpers must stay exact inverses, or a value changes on each round trip.
        /// Because this member has no Order, it is written before the Order = 1 group.
        /// </summary>
        [DataMember(Name = "Updated")]
        private string UpdatedForSerialization {
            get { return DateTimeNullableToString(Updated); }
            set { Updated = StringToDateTimeNullable(value); }
        }

        /// <summary>
        /// StartTime_planned and the date pairs below follow the same pattern as Updated. Each Name
        /// value must stay equal to the public property name to keep the element name unchanged.
        /// </summary>
        [DatabaseField("Orders", "StartTime_planned")]
        public DateTime? StartTime_planned {
            get { return this.startTime_planned; }
            protected set { this.startTime_planned = value; }
        }
        [DataMember(Name = "StartTime_planned")]
        private string StartTime_plannedForSerialization {
            get { return DateTimeNullableToString(StartTime_planned); }
            set { StartTime_planned = StringToDateTimeNullable(value); }
        }

        [DatabaseField("Orders", "EndTime_planned")]
        public DateTime? EndTime_planned {
            get { return this.endTime_planned; }
            protected set { this.endTime_planned = value; }
        }
        [DataMember(Name = "EndTime_planned")]
        private string EndTime_plannedForSerialization {
            get { return DateTimeNullableToString(EndTime_planned); }
            set { EndTime_planned = StringToDateTimeNullable(value); }
        }

        [DatabaseField("Orders", "ProdTime_planned")]
        public DateTime? ProdTime_planned {
            get { return this.prodTime_planned; }
            protected set { this.prodTime_planned = value; }
        }
        [DataMember(Name = "ProdTime_planned")]
        private string ProdTime_plannedForSerialization {
            get { return DateTimeNullableToString(ProdTime_planned); }
            set { ProdTime_planned = StringToDateTimeNullable(value); }
        }

        [DatabaseField("Orders", "Imported")]
        public DateTime? Imported {
            get { return this.imported; }
            protected set { this.imported = value; }
        }
        [DataMember(Name = "Imported")]
        private string ImportedForSerialization {
            get { return DateTimeNullableToString(Imported); }
            set { Imported = StringToDateTimeNullable(value); }
        }

        /// <summary>
        /// The element is named ExportDate, while its integer companion ExportStatus serializes as
        /// a normal Order = 1 member.
        /// </summary>
        [DatabaseField("Orders", "ExportDate")]
        public DateTime? ExportDate {
            get { return this.exportDate; }
            protected set { this.exportDate = value; }
        }
        /// <summary>
        /// Like every date twin here, the DataMember sits on a private member.
        /// DataContractSerializer still reads it because DataMember is honoured regardless of
        /// accessibility.
        /// </summary>
        [DataMember(Name = "ExportDate")]
        private string ExportDateForSerialization {
            get { return DateTimeNullableToString(ExportDate); }
            set { ExportDate = StringToDateTimeNullable(value); }
        }

        #endregion

        #region OrderBatch info

        /// <summary>
        /// FirstObStartTime and LastObStartTime carry the same table and column tag, as do the two
        /// end-time properties. The attribute alone does not say which batch supplied a value; that
        /// is set only by what the caller passes to the constructor.
        /// </summary>
        [DatabaseField("Orderbatch", "StartTime")]
        public DateTime? FirstObStartTime {
            get { return firstObStartTime; }
            protected set { firstObStartTime = value; }
        }
        [DataMember(Name = "FirstObStartTime")]
        private string FirstObStartTimeForSerialization {
            get { return DateTimeNullableToString(FirstObStartTime); }
            set { FirstObStartTime = StringToDateTimeNullable(value); }
        }

        [DatabaseField("Orderbatch", "EndTime")]
        public DateTime? FirstObEndTime {
            get { return firstObEndTime; }
            protected set { firstObEndTime = value; }
        }
        [DataMember(Name = "FirstObEndTime")]
        private string FirstObEndTimeForSerialization {
            get { return DateTimeNullableToString(FirstObEndTime); }
            set { FirstObEndTime = StringToDateTimeNullable(value); }
        }

        /// <summary>
        /// Filled from the lastObStartTime argument, which comes after downtimeOccasionCount in the
        /// constructor's parameter list.
        /// </summary>
        [DatabaseField("Orderbatch", "StartTime")]
        public DateTime? LastObStartTime {
            get { return lastObStartTime; }
            protected set { lastObStartTime = value; }
        }
        [DataMember(Name = "LastObStartTime")]
        private string LastObStartTimeForSerialization {
            get { return DateTimeNullableToString(LastObStartTime); }
            set { LastObStartTime = StringToDateTimeNullable(value); }
        }

        [DatabaseField("Orderbatch", "EndTime")]
        public DateTime? LastObEndTime {
            get { return lastObEndTime; }
            protected set { lastObEndTime = value; }
        }
        /// <summary>
        /// The last date twin. Like the others, it serializes ahead of the Order = 1 members
        /// because it has no Order.
        /// </summary>
        [DataMember(Name = "LastObEndTime")]
        private string LastObEndTimeForSerialization {
            get { return DateTimeNullableToString(LastObEndTime); }
            set { LastObEndTime = StringToDateTimeNullable(value); }
        }
        #endregion 

        /// <summary>
        /// Has DataMember without an Order, so it belongs to the first serialization group, next to
        /// the date strings. A null sequence is written as a null element rather than an empty
        /// list.
        /// </summary>
        [DatabaseField("Orderbatch", "EndTime")]
        [DataMember]
        public IEnumerable<CsField> CsFields {
            get { return csFields; }
            protected set { csFields = value; }
        }
        
        #endregion

    }
}

/*
 * Extends the Statistics figures with the order and article columns of one statistics row. The
 * public constructor forwards the Statistics arguments to the base and keeps the rest in private
 * fields; each public property reads and writes one field. DatabaseField attributes tie a property
 * to a table and column, while Term and DataDictionaryTerm label the other values. The two order
 * dates have no DataMember of their own and travel as text through private properties that use
 * conversion helpers from the base chain.
 */
using ZENDADOR.Abstract.Attributes;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.OverallStatistics
{
    /// <summary>
    /// Statistics of one order or article: the Statistics figures plus the order and article
    /// columns. The dates travel as text through the private ...ForSerialization properties.
    /// </summary>
    [DataContract(Name = "BaseOrderStatistics", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class BaseOrderStatistics : Statistics
    {
        /// <summary>
        /// Backing fields for the order and article columns. Each is written by the public
        /// constructor and otherwise only through the protected setters, since the fields are
        /// private.
        /// </summary>
        int? article_Id;
        string articleNumber;
        string notes;
        double riggTime;
        string cs1;
        string cs2;
        string cs3;
        string cs4;
        string cs5;
        string cs6;
        string cs7;
        string cs8;
        string prodPlaceName;
        string operatorStationName;
        string amountUnit;
        int order_Id;
        string orderNumber;
        int? userId;
        bool completed;
        double? estimatedAmount;
        bool active;
        string productDescription;
        double? numberOfPersonsCurrent;
        int? priority;
        /// <summary>
        /// The order dates are nullable DateTimes; unlike the other fields, they reach the wire
        /// only through the private text properties below.
        /// </summary>
        DateTime? orderStartTime;
        DateTime? orderEndTime;
        /// <summary>
        /// Median cycle time is kept both in seconds and in units as separate nullable values;
        /// neither is derived from the other here.
        /// </summary>
        double? medianCycleTimeInSeconds;
        double? medianCycleTimeInUnits;

        /// <summary>
        /// Used by derived classes and deserialization. No field has an initialiser, so every field
        /// stays at its default (null, 0 or false) until something sets it.
        /// </summary>
        protected BaseOrderStatistics() : base() { }

        /// <summary>
        /// article_Id sits among the Statistics arguments; the Statistics arguments are passed on
        /// in Statistics order, the order arguments follow them.
        /// </summary>
        public BaseOrderStatistics(int prodplaceId, string impMachineId, string maintSysExternalId, long? periodKeyId, TimeZoneInfo zone, int operatorStation_Id, int scheduledTime, int plannedTime, int notPlanProd, int availLoss, int technicalAvailabilityLoss, int speedLoss, int reworkLoss, int systemLoss, int availTime, int prodTime, int runTime, double? totalProducedAmountOEE, double? totalScrappedAmountOEE, double? approvedAmountOEE, double? totalProducedAmount, double? totalScrappedAmount, double? approvedAmount, int speedCalcLoss, int estimProdTime, double? availability, double? availability_capped, double? performance, double? performance_capped, double? quality, double? quality_capped, double? oee, double? oee_capped, double? oeeGoal, double? availabilityGoal, double? performanceGoal, double? qualityGoal, double? goalCycleTimeInSeconds, double? goalCycleTimeInUnits, double? cycleTimeInSeconds, double? cycleTimeInUnits, double? speedGoalInSeconds, double? speedGoalInUnits, double? speedInSeconds, double? speedInUnits, double autoScrap, double autoScrapOEE, double? paceInSeconds, double? paceInUnits, int totalTime, double? paceGoalInSeconds, double? paceGoalInUnits, double? availabilityPerformance, int performanceLoss, int qualityLoss, double? iee, double? qualityRatio, double? technicalAvailability, double? technicalAvailabilityGoal, int? article_Id, double? loading, double? teep, double? scrapLoss, double? machineGoalCycleTime, double? machineCycleTimeInSeconds, double? machineCycleTimeInUnits, double? motbf, double? mtbd, double? mtbf, double? mtta, double? mttr, double? mcbf, double? mpabf, string articleNumber, string notes, double riggTime, string cs1, string cs2, string cs3, string cs4, string cs5, string cs6, string cs7, string cs8, string prodPlaceName, string operatorStationName, string amountUnit, int order_Id, string orderNumber, int? userId, bool completed, double? estimatedAmount, bool active, string productDescription, double? numberOfPersonsCurrent, int? priority, DateTime? orderStartTime, DateTime? orderEndTime, double? medianCycleTimeInSeconds, double? medianCycleTimeInUnits)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone, operatorStation_Id, scheduledTime, plannedTime, notPlanProd, availLoss, technicalAvailabilityLoss, speedLoss, reworkLoss, systemLoss, availTime, prodTime, runTime, totalProducedAmountOEE, totalScrappedAmountOEE, approvedAmountOEE, totalProducedAmount, totalScrappedAmount, approvedAmount, speedCalcLoss, estimProdTime, availability, availability_capped, performance, performance_capped, quality, quality_capped, oee, oee_capped, oeeGoal, availabilityGoal, performanceGoal, qualityGoal, goalCycleTimeInSeconds, goalCycleTimeInUnits, cycleTimeInSeconds, cycleTimeInUnits, speedGoalInSeconds, speedGoalInUnits, speedInSeconds, speedInUnits, autoScrap, autoScrapOEE, paceInSeconds, paceInUnits, totalTime, paceGoalInSeconds, paceGoalInUnits, availabilityPerformance, performanceLoss, qualityLoss, iee, qualityRatio, technicalAvailability, technicalAvailabilityGoal, loading, teep, scrapLoss, machineGoalCycleTime, machineCycleTimeInSeconds, machineCycleTimeInUnits, motbf, mtbd, mtbf, mtta, mttr, mcbf, mpabf)
        {
            // Only the order and article arguments are stored here; the remaining ones were
            // already handed to the Statistics constructor through base(...), which runs before
            // this body.
            this.article_Id = article_Id;
            this.articleNumber = articleNumber;
            this.notes = notes;
            this.riggTime = riggTime;
            this.cs1 = cs1;
            this.cs2 = cs2;
            this.cs3 = cs3;
            this.cs4 = cs4;
            this.cs5 = cs5;
            this.cs6 = cs6;
            this.cs7 = cs7;
            this.cs8 = cs8;
            this.prodPlaceName = prodPlaceName;
            this.operatorStationName = operatorStationName;
            this.amountUnit = amountUnit;
            // order_Id is a plain int, so every row carries an order id, whereas article_Id may be
            // null.
            this.order_Id = order_Id;
            this.orderNumber = orderNumber;
            this.userId = userId;
            this.completed = completed;
            this.estimatedAmount = estimatedAmount;
            this.active = active;
            this.productDescription = productDescription;
            this.numberOfPersonsCurrent = numberOfPersonsCurrent;
            this.priority = priority;
            this.orderStartTime = orderStartTime;
            this.orderEndTime = orderEndTime;
            this.medianCycleTimeInSeconds = medianCycleTimeInSeconds;
            this.medianCycleTimeInUnits = medianCycleTimeInUnits;
        }

        /// <summary>
        /// Every order column has Order 1, so within this class the serializer lists them by name.
        /// They come after the two unordered date elements and after all inherited Statistics
        /// members.
        /// </summary>
        [DataMember(Order = 1)]
        [DatabaseField("Orders", "Article_Id")]
        public int? Article_Id { get => article_Id; protected set => article_Id = value; }

        /// <summary>
        /// The attribute, not the property name, gives the column: ArticleNumber reads ProductNo.
        /// </summary>
        [DataMember(Order = 1)]
        [DatabaseField("Orders", "ProductNo")]
        public string ArticleNumber { get => articleNumber; protected set => articleNumber = value; }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "Notes")]
        public string Notes { get => notes; protected set => notes = value; }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "RiggTime")]
        public double RiggTime { get => riggTime; protected set => riggTime = value; }

        /// <summary>
        /// CS1 to CS8 are the first eight custom order columns, held as text; their configured
        /// names are not carried by this class.
        /// </summary>
        [DataMember(Order = 1)]
        [DatabaseField("Orders", "CS1")]
        public string CS1 { get => cs1; protected set => cs1 = value; }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "CS2")]
        public string CS2 { get => cs2; protected set => cs2 = value; }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "CS3")]
        public string CS3 { get => cs3; protected set => cs3 = value; }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "CS4")]
        public string CS4 { get => cs4; protected set => cs4 = value; }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "CS5")]
        public string CS5 { get => cs5; protected set => cs5 = value; }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "CS6")]
        public string CS6 { get => cs6; protected set => cs6 = value; }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "CS7")]
        public string CS7 { get => cs7; protected set => cs7 = value; }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "CS8")]
        public string CS8 { get => cs8; protected set => cs8 = value; }

        /// <summary>
        /// ProdPlaceName and OperatorStationName come from the ProdPlace and OperatorStation tables
        /// rather than from Orders, as their attributes show.
        /// </summary>
        [DataMember(Order = 1)]
        [DatabaseField("ProdPlace", "ProdPlaceDes")]
        public string ProdPlaceName { get => prodPlaceName; protected set => prodPlaceName = value; }

        [DataMember(Order = 1)]
        [DatabaseField("OperatorStation", "Name")]
        public string OperatorStationName { get => operatorStationName; protected set => operatorStationName = value; }

        /// <summary>
        /// Unlike the columns around it, AmountUnit carries a Term label instead of a DatabaseField
        /// mapping.
        /// </summary>
        [DataMember(Order = 1)]
        [Term("Amount unit")]
        public string AmountUnit { get => amountUnit; protected set => amountUnit = value; }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "Order_Id")]
        public int Order_Id { get => order_Id; protected set => order_Id = value; }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "Order_No")]
        public string OrderNumber { get => orderNumber; protected set => orderNumber = value; }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "UserId")]
        public int? UserId { get => userId; protected set => userId = value; }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "Completed")]
        public bool Completed { get => completed; protected set => completed = value; }

        /// <summary>
        /// EstimatedAmount is the one member here with both a column mapping and a
        /// DataDictionaryTerm, labelled Planned Amount.
        /// </summary>
        [DataMember(Order = 1)]
        [DatabaseField("Orders", "EstimatedAmount")]
        [DataDictionaryTerm("Planned Amount")]
        public double? EstimatedAmount { get => estimatedAmount; protected set => estimatedAmount = value; }

        /// <summary>
        /// Active and Completed are separate flags; this class does not tie one to the other.
        /// </summary>
        [DataMember(Order = 1)]
        [DatabaseField("Orders", "Active")]
        public bool Active { get => active; protected set => active = value; }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "ProductDes")]
        public string ProductDescription { get => productDescription; protected set => productDescription = value; }

        /// <summary>
        /// NumberOfPersonsCurrent is a double, so fractional staffing values pass through
        /// unchanged.
        /// </summary>
        [DataMember(Order = 1)]
        [DatabaseField("Orders", "NumberOfPersonsCurrent")]
        public double? NumberOfPersonsCurrent { get => numberOfPersonsCurrent; protected set => numberOfPersonsCurrent = value; }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "Priority")]
        public int? Priority { get => priority; protected set => priority = value; }

        /// <summary>
        /// The median cycle times carry Term labels rather than column mappings; the units label
        /// contains a [TimeLabel] placeholder as written.
        /// </summary>
        [DataMember(Order = 1)]
        [Term("Median cycle time")]
        public double? MedianCycleTimeInSeconds { get => medianCycleTimeInSeconds; protected set => medianCycleTimeInSeconds = value; }

        [DataMember(Order = 1)]
        [Term("=Median cycle time [TimeLabel]/units")]
        public double? MedianCycleTimeInUnits { get => medianCycleTimeInUnits; protected set => medianCycleTimeInUnits = value; }

        /// <summary>
        /// Mapped to Orders.StartTime but not a data member itself; callers of the service see it
        /// only through OrderStartTimeForSerialization.
        /// </summary>
        [DatabaseField("Orders", "StartTime")]
        public DateTime? OrderStartTime { get => orderStartTime; protected set => orderStartTime = value; }

        /// <summary>
        /// With no Order, this element sorts before all of this class's Order 1 members, right
        /// after the inherited Statistics members.
        /// </summary>
        [DataMember(Name = "OrderStartTime")]
        private string OrderStartTimeForSerialization
        {
            // The getter converts on each read and the setter parses on each write, so the
            // DateTime property is the only stored value and the text is never kept.
            get => DateTimeNullableToString(OrderStartTime);
            set => OrderStartTime = StringToDateTimeNullable(value);
        }

        /// <summary>
        /// Same arrangement as OrderStartTime, mapped to Orders.EndTime.
        /// </summary>
        [DatabaseField("Orders", "EndTime")]
        public DateTime? OrderEndTime { get => orderEndTime; protected set => orderEndTime = value; }

        /// <summary>
        /// Its element name, OrderEndTime, is the one listed in OrderStatisticsField, so a caller
        /// asking for that field receives the text form.
        /// </summary>
        [DataMember(Name = "OrderEndTime")]
        private string OrderEndTimeForSerialization
        {
            get => DateTimeNullableToString(OrderEndTime);
            set => OrderEndTime = StringToDateTimeNullable(value);
        }
    }
}

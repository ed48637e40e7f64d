/*
 * Describes one order on a production place in full: goals, order columns, eighteen CS columns
 * with fourteen CSName labels, derived speed and status values, and the order's dates. Most
 * properties pair a DataMember for wire position with a DatabaseField naming table and column. The
 * CSName, speed and status members carry Term, Formula or DataDictionaryTerm attributes instead.
 * Every DateTime? stays off the wire and is serialized through a private string property that
 * calls the inherited conversion helpers, so clients receive these dates as strings. Construction
 * follows OrderInfoDTO, passing four values to BaseDTO.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.OrderInfo
{
    /// <summary>
    /// Shares its namespace with the OrderInfo contract, so the two are told apart only by Name,
    /// and the two Names must stay distinct.
    /// </summary>
    [DataContract(Name = "OrderInfoDetailed", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class OrderInfoDetailedDTO :  BaseDTO
    {
        #region Initialization

        /// <summary>
        /// Protected, as in OrderInfo, so code outside the class hierarchy must use the
        /// four-argument constructor below.
        /// </summary>
        protected OrderInfoDetailedDTO() { }

        public OrderInfoDetailedDTO(int prodplaceId, string impMachineId, string maintSysExternalId, TimeZoneInfo zone) : base(prodplaceId, impMachineId, maintSysExternalId, zone) { }

        #endregion

        #region Mapped Database Fields

        [DataMember(Order = 1)]
        [DatabaseField("ProdPlace", "ProdPlaceDes")]
        public string ProdPlaceDes { get; set; }

        [DataMember(Order = 2)]
        [DatabaseField("ProdPlace", "Description")]
        public string Description { get; set; }

        [DataMember(Order = 3)]
        [DatabaseField("ProdPlace", "Notes")]
        public string ProdPlaceNotes { get; set; }

        /// <summary>
        /// The goals are double? here but non-nullable double in OrderInfo, so only this contract
        /// can carry a missing goal as null.
        /// </summary>
        [DataMember(Order = 4)]
        [DatabaseField("ProdPlace", "GoalPrc")]
        public double? AvailabilityGoal { get; set; }

        /// <summary>
        /// QualityGoal and PerformanceGoal both have Order 5, so they are written between
        /// AvailabilityGoal and OEEGoal in name order, PerformanceGoal first. Unlike the
        /// neighbouring goals, they read OperatorStation columns, not ProdPlace columns.
        /// </summary>
        [DataMember(Order = 5)]
        [DatabaseField("OperatorStation", "ScrappedGoalKass")]
        public double? QualityGoal { get; set; }

        [DataMember(Order = 5)]
        [DatabaseField("OperatorStation", "OpEfficiency")]
        public double? PerformanceGoal { get; set; }

        [DataMember(Order = 6)]
        [DatabaseField("ProdPlace", "OEEGoal")]
        public double? OEEGoal { get; set; }

        [DataMember(Order = 7)]
        [DatabaseField("Orders", "Order_No")]
        public string Order_No { get; set; }

        [DataMember(Order = 8)]
        [DatabaseField("Orders", "ProductNo")]
        public string ProductNo { get; set; }

        [DataMember(Order = 9)]
        [DatabaseField("Orders", "Notes")]
        public string Notes { get; set; }
              
        /// <summary>
        /// Order numbers skip values such as 10, 15, 21 and 23. Gaps change nothing in the output,
        /// since only relative order counts, so a new member can take a free number to land at a
        /// chosen position.
        /// </summary>
        [DataMember(Order = 11)]
        [DatabaseField("Orders", "UserId")]
        public string UserId { get; set; }

        [DataMember(Order = 12)]
        [DatabaseField("Orders", "Flag")]
        public int? Flag { get; set; }

        [DataMember(Order = 13)]
        [DatabaseField("Orders", "Extra")]
        public string Extra { get; set; }

        [DataMember(Order = 14)]
        [DatabaseField("Orders", "Completed")]
        public bool Completed { get; set; }

        [DataMember(Order = 16)]
        [DatabaseField("Orders", "EstimatedAmount")]
        [DataDictionaryTerm("Planned Amount")]
        public double? EstimatedAmount { get; set; }

        [DataMember(Order = 17)]
        [DatabaseField("OperatorStation", "OperatorStation_Id")]
        public long? OperatorStation_Id { get; set; }

        [DataMember(Order = 18)]
        [DatabaseField("Orders", "OpUnitTime")]
        public double OpUnitTime { get; set; }

        /// <summary>
        /// Order_Id and OperatorStation_Id are long? here but int in OrderInfo, and RiggTime is
        /// double here but long there. Both contracts map the same columns, so code copying values
        /// between them must convert.
        /// </summary>
        [DataMember(Order = 19)]
        [DatabaseField("Orders", "Order_Id")]
        public long? Order_Id { get; set; }

        [DataMember(Order = 20)]
        [DatabaseField("Orders", "RiggTime")]
        public double RiggTime { get; set; }

        [DataMember(Order = 22)]
        [DatabaseField("Orders", "Active")]
        public bool Active { get; set; }

        [DataMember(Order = 24)]
        [DatabaseField("Orders", "First")]
        public int? First { get; set; }

        [DataMember(Order = 25)]
        [DatabaseField("Orders", "Second")]
        public int? Second { get; set; }

        [DataMember(Order = 26)]
        [DatabaseField("Orders", "AmountPerUnit")]
        public double AmountPerUnit { get; set; }

        /// <summary>
        /// Article_Id and ArticleDescription share Order 31, so their member names decide which is
        /// written first. ArticleDescription reads the ProductDes column.
        /// </summary>
        [DataMember(Order = 31)]
        [DatabaseField("Orders", "Article_Id")]
        public int? Article_Id { get; set; }

        [DataMember(Order = 31)]
        [DatabaseField("Orders", "ProductDes")]
        public string ArticleDescription { get; set; }

        /// <summary>
        /// Unit_id shares Order 32 with Department_Id, Site_Id, DivisionType and FactoryDivisionId,
        /// which are declared much further down. All five are written as one name-sorted group
        /// between Order 31 and Order 35.
        /// </summary>
        [DataMember(Order = 32)]
        [DatabaseField("Orders", "Unit_id")]
        public int? Unit_id { get; set; }

        [DataMember(Order = 35)]
        [DatabaseField("Orders", "ReportNo")]
        public long? ReportNo { get; set; }

        [DataMember(Order = 38)]
        [DatabaseField("Orders", "Priority")]
        public long? Priority { get; set; }

        [DataMember(Order = 39)]
        [DatabaseField("Orders", "NumberOfPersonsPlanned")]
        public double? NumberOfPersonsPlanned { get; set; }

        [DataMember(Order = 40)]
        [DatabaseField("Orders", "NumberOfPersonsUsed")]
        public double? NumberOfPersonsUsed { get; set; }

        [DataMember(Order = 41)]
        [DatabaseField("Orders", "ToWorkCenter")]
        public string ToWorkCenter { get; set; }

        [DataMember(Order = 42)]
        [DatabaseField("Orders", "PercLowerPlanned")]
        public int? PercLowerPlanned { get; set; }

        [DataMember(Order = 43)]
        [DatabaseField("Orders", "PercGreaterPlanned")]
        public int? PercGreaterPlanned { get; set; }

        [DataMember(Order = 44)]
        [DatabaseField("Orders", "ExportStatus")]
        public int? ExportStatus { get; set; }

        [DataMember(Order = 46)]
        [DatabaseField("Orders", "AmountPerPulseStart")]
        public double AmountPerPulseStart { get; set; }

        [DataMember(Order = 47)]
        [DatabaseField("Orders", "SACode_Id")]
        public int? SACode_Id { get; set; }

        [DataMember(Order = 48)]
        [DatabaseField("Orders", "OpUnitTimeInclPlanningFactor")]
        public double? OpUnitTimeInclPlanningFactor { get; set; }

        [DataMember(Order = 49)]
        [DatabaseField("Orders", "ReportId")]
        public string ReportId { get; set; }

        [DataMember(Order = 50)]
        [DatabaseField("Orders", "OrderMaterialSequence")]
        public int OrderMaterialSequence { get; set; }

        [DataMember(Order = 51)]
        [DatabaseField("Orders", "FixtureWeight")]
        public double? FixtureWeight { get; set; }

        [DataMember(Order = 52)]
        [DatabaseField("Orders", "StatusMPS")]
        public int? StatusMPS { get; set; }

        [DataMember(Order = 53)]
        [DatabaseField("Orders", "MaterialCostPerUnit")]
        public double MaterialCostPerUnit { get; set; }

        [DataMember(Order = 54)]
        [DatabaseField("Orders", "SalesPrice")]
        public double SalesPrice { get; set; }

        [DataMember(Order = 55)]
        [DatabaseField("Orders", "OrderSpecificCost")]
        public double OrderSpecificCost { get; set; }

        [DataMember(Order = 56)]
        [DatabaseField("Orders", "NumberOfPersonsCurrent")]
        public double? NumberOfPersonsCurrent { get; set; }

        [DataMember(Order = 57)]
        [DatabaseField("Orders", "ArticleType")]
        public string ArticleType { get; set; }
       
        /// <summary>
        /// CS1 to CS18 each map the column of the same name. Only CS1 to CS14 have a matching
        /// CSName label below; CS15 to CS18 have none.
        /// </summary>
        [DataMember(Order = 59)]
        [DatabaseField("Orders", "CS1")]
        public string CS1 { get; set; }

        [DataMember(Order = 60)]
        [DatabaseField("Orders", "CS2")]
        public string CS2 { get; set; }

        [DataMember(Order = 61)]
        [DatabaseField("Orders", "CS3")]
        public string CS3 { get; set; }

        [DataMember(Order = 62)]
        [DatabaseField("Orders", "CS4")]
        public string CS4 { get; set; }

        [DataMember(Order = 63)]
        [DatabaseField("Orders", "CS5")]
        public string CS5 { get; set; }

        [DataMember(Order = 64)]
        [DatabaseField("Orders", "CS6")]
        public string CS6 { get; set; }

        [DataMember(Order = 65)]
        [DatabaseField("Orders", "CS7")]
        public string CS7 { get; set; }

        [DataMember(Order = 66)]
        [DatabaseField("Orders", "CS8")]
        public string CS8 { get; set; }

        [DataMember(Order = 67)]
        [DatabaseField("Orders", "CS9")]
        public string CS9 { get; set; }

        [DataMember(Order = 68)]
        [DatabaseField("Orders", "CS10")]
        public string CS10 { get; set; }

        [DataMember(Order = 69)]
        [DatabaseField("Orders", "CS11")]
        public string CS11 { get; set; }

        [DataMember(Order = 70)]
        [DatabaseField("Orders", "CS12")]
        public string CS12 { get; set; }

        [DataMember(Order = 71)]
        [DatabaseField("Orders", "CS13")]
        public string CS13 { get; set; }

        [DataMember(Order = 72)]
        [DatabaseField("Orders", "CS14")]
        public string CS14 { get; set; }

        [DataMember(Order = 73)]
        [DatabaseField("Orders", "CS15")]
        public string CS15 { get; set; }

        [DataMember(Order = 74)]
        [DatabaseField("Orders", "CS16")]
        public string CS16 { get; set; }

        [DataMember(Order = 75)]
        [DatabaseField("Orders", "CS17")]
        public string CS17 { get; set; }

        [DataMember(Order = 76)]
        [DatabaseField("Orders", "CS18")]
        public string CS18 { get; set; }

        /// <summary>
        /// The label members take a Term expression in place of a DatabaseField, each with its own
        /// argument. Nothing in this class sets them, so each stays null until some other code
        /// assigns it.
        /// </summary>
        [DataMember(Order = 77)]
        [Term("dbo.fnAX_Std_SettingValue_GetStringByID(1069)")]
        public string CS1Name { get; set; }

        [DataMember(Order = 78)]
        [Term("dbo.fnAX_Std_SettingValue_GetStringByID(1070)")]
        public string CS2Name { get; set; }

        [DataMember(Order = 79)]
        [Term("dbo.fnAX_Std_SettingValue_GetStringByID(1071)")]
        public string CS3Name { get; set; }

        [DataMember(Order = 80)]
        [Term("dbo.fnAX_Std_SettingValue_GetStringByID(1072)")]
        public string CS4Name { get; set; }

        [DataMember(Order = 81)]
        [Term("dbo.fnAX_Std_SettingValue_GetStringByID(1073)")]
        public string CS5Name { get; set; }

        [DataMember(Order = 82)]
        [Term("dbo.fnAX_Std_SettingValue_GetStringByID(1074)")]
        public string CS6Name { get; set; }

        [DataMember(Order = 83)]
        [Term("dbo.fnAX_Std_SettingValue_GetStringByID(1078)")]
        public string CS7Name { get; set; }

        [DataMember(Order = 84)]
        [Term("dbo.fnAX_Std_SettingValue_GetStringByID(1079)")]
        public string CS8Name { get; set; }

        [DataMember(Order = 85)]
        [Term("dbo.fnAX_Std_SettingValue_GetStringByID(1080)")]
        public string CS9Name { get; set; }

        [DataMember(Order = 86)]
        [Term("dbo.fnAX_Std_SettingValue_GetStringByID(1081)")]
        public string CS10Name { get; set; }

        [DataMember(Order = 87)]
        [Term("dbo.fnAX_Std_SettingValue_GetStringByID(1082)")]
        public string CS11Name { get; set; }

        [DataMember(Order = 88)]
        [Term("dbo.fnAX_Std_SettingValue_GetStringByID(1083)")]
        public string CS12Name { get; set; }

        [DataMember(Order = 89)]
        [Term("dbo.fnAX_Std_SettingValue_GetStringByID(1084)")]
        public string CS13Name { get; set; }

        [DataMember(Order = 90)]
        [Term("dbo.fnAX_Std_SettingValue_GetStringByID(1085)")]
        public string CS14Name { get; set; }

        /// <summary>
        /// GoalCycleTimeMachine and SpeedGoal carry the same Formula text, but they are separate
        /// auto-properties with no code linking them, so each must be set on its own.
        /// </summary>
        [DataMember(Order = 91)]
        [DataDictionaryTerm("Machine Goal Cycle Time")]
        [Formula("=Orders.OPUnitTime * Orders.AmountPerUnit")]
        public double GoalCycleTimeMachine { get; set; }

        [DataMember(Order = 92)]
        [Formula("=Orders.OPUnitTime * Orders.AmountPerUnit")]
        public double SpeedGoal { get; set; }

        /// <summary>
        /// SpeedGoalInSeconds and SpeedGoalInUnits are also plain storage. The Term on
        /// SpeedGoalInUnits refers to the "Goal Speed" dictionary term, which is the term
        /// SpeedGoalInSeconds carries.
        /// </summary>
        [DataMember(Order = 93)]
        [DataDictionaryTerm("Goal Speed")]
        public double SpeedGoalInSeconds { get; set; }

        [DataMember(Order = 94)]
        [Term("=[Goal Speed] units/[TimeLabel]")]
        public double SpeedGoalInUnits { get; set; }

        /// <summary>
        /// The colour rule exists here only as attribute text on a plain string property; nothing
        /// in this class evaluates it.
        /// </summary>
        [DataMember(Order = 95)]
        [Formula("No ongoing stop? => Lime;Flag=2? => Silver; DTTypeGroup_Id=1? => Goldenrod; Else => Red")]
        public string StatusColor { get; set; }

        /// <summary>
        /// Order 96 is the highest order, so MultipleOrdersType is the last ordered member written.
        /// </summary>
        [DataMember(Order = 96)]
        [DatabaseField("OperatorStation", "MultipleOrdersType")]
        public int MultipleOrdersType { get; set; }

        /// <summary>
        /// Although declared last, these four members share Order 32 with Unit_id, so they are
        /// written after Order 31 and before Order 35, sorted by name together with Unit_id.
        /// </summary>
        [DataMember(Order = 32)]
        [DatabaseField("Department", "Department_Id")]
        public int Department_Id { get; set; }

        [DataMember(Order = 32)]
        [DatabaseField("Site", "Site_Id")]
        public int Site_Id { get; set; }

        [DataMember(Order = 32)]
        public FactoryDivision DivisionType { get; set; }

        [DataMember(Order = 32)]
        public int FactoryDivisionId { get; set; }


        /// <summary>
        /// Like every DateTime? in this class, it has no DataMember; only its string wrapper is
        /// written.
        /// </summary>
        [DatabaseField("Orders", "Updated")]
        public DateTime? Updated { get; set; }

        /// <summary>
        /// The wrappers in this region set no Order, so all eight are written before every ordered
        /// member of this class, sorted by their Name values: EndTime, EndTime_planned, ExportDate,
        /// Imported, ProdTime_planned, StartTime, StartTime_planned, Updated.
        /// </summary>
        [DataMember(Name = "Updated")]
        private string UpdatedForSerialization
        {
            // Each get converts the current Updated value, and each set during deserialization
            // overwrites Updated, so no string copy is kept. The other wrappers below work the
            // same way.
            get { return DateTimeNullableToString(Updated); }
            set { Updated = StringToDateTimeNullable(value); }
        }

        [DatabaseField("Orders", "EndTime")]
        public DateTime? EndTime { get; set; }

        [DataMember(Name = "EndTime")]
        private string EndTimeForSerialization
        {
            get { return DateTimeNullableToString(EndTime); }
            set { EndTime = StringToDateTimeNullable(value); }
        }

        [DatabaseField("Orders", "StartTime")]
        public DateTime? StartTime { get; set; }

        [DataMember(Name = "StartTime")]
        private string StartTimeForSerialization
        {
            get { return DateTimeNullableToString(StartTime); }
            set { StartTime = StringToDateTimeNullable(value); }
        }

        [DatabaseField("Orders", "StartTime_planned")]
        public DateTime? StartTime_planned { get; set; }

        [DataMember(Name = "StartTime_planned")]
        private string StartTime_plannedForSerialization
        {
            get { return DateTimeNullableToString(StartTime_planned); }
            set { StartTime_planned = StringToDateTimeNullable(value); }
        }

        [DatabaseField("Orders", "EndTime_planned")]
        public DateTime? EndTime_planned { get; set; }

        [DataMember(Name = "EndTime_planned")]
        private string EndTime_plannedForSerialization
        {
            get { return DateTimeNullableToString(EndTime_planned); }
            set { EndTime_planned = StringToDateTimeNullable(value); }
        }

        [DatabaseField("Orders", "ProdTime_planned")]
        public DateTime? ProdTime_planned { get; set; }

        [DataMember(Name = "ProdTime_planned")]
        private string ProdTime_plannedForSerialization
        {
            get { return DateTimeNullableToString(ProdTime_planned); }
            set { ProdTime_planned = StringToDateTimeNullable(value); }
        }

        [DatabaseField("Orders", "Imported")]
        public DateTime? Imported { get; set; }

        [DataMember(Name = "Imported")]
        private string ImportedForSerialization
        {
            get { return DateTimeNullableToString(Imported); }
            set { Imported = StringToDateTimeNullable(value); }
        }

        [DatabaseField("Orders", "ExportDate")]
        public DateTime? ExportDate { get; set; }

        [DataMember(Name = "ExportDate")]
        private string ExportDateForSerialization
        {
            get { return DateTimeNullableToString(ExportDate); }
            set { ExportDate = StringToDateTimeNullable(value); }
        }

        #endregion
    }
}

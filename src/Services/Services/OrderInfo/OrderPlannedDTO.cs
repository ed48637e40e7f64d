/*
 * Carries one planned production order, with details of its production place and operator station,
 * as a serializable data contract. The class has no logic apart from date handling. Most public
 * properties hold one value and carry a DatabaseField attribute naming a table and a column; a few
 * carry Term, Formula or DataDictionaryTerm text instead. Every DateTime? property is left out of
 * the contract. A private string property under the same wire name carries it, converted by the
 * base class helpers DateTimeNullableToString and StringToDateTimeNullable.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.OrderInfo
{
    /// <summary>
    /// Name and Namespace fix the contract name on the wire, so renaming the class leaves
    /// serialized data unchanged, but changing either string breaks peers expecting OrderPlanned in
    /// this namespace. DataContract is opt-in: only members marked DataMember are serialized. That
    /// is why the DateTime? properties below stay out and their string mirrors go in.
    /// </summary>
    [DataContract(Name = "OrderPlanned", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class OrderPlannedDTO : BaseDTOForPeriod
    {
        /// <summary>
        /// Protected, so only derived types can create an instance without arguments; it forwards
        /// to the parameterless base constructor and leaves every property at its default.
        /// </summary>
        protected OrderPlannedDTO()
            : base()
        { }


        /// <summary>
        /// Sets nothing itself; all five arguments reach the base constructor as given, so any use
        /// of the nullable period key or the time zone happens there. Properties start at their
        /// defaults: null for strings and nullable types, 0 for doubles and ints, false for
        /// Completed and Active.
        /// </summary>
        public OrderPlannedDTO(int prodplaceId, string impMachineId, string maintSysExternalId, long? periodKeyId, TimeZoneInfo zone)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {            
        }

        /// <summary>
        /// DataContractSerializer writes base class members first, then members with no Order, then
        /// ascending Order. Members sharing a value, such as the three with Order 5, are written
        /// alphabetically within it, so ArticleNumber precedes PerformanceGoal and QualityGoal.
        /// </summary>
        [DataMember(Order = 5)]
        [DatabaseField("Articles", "Article_No")]
        public string ArticleNumber { get; set; }

        /// <summary>
        /// Carries no DatabaseField, only a DataDictionaryTerm reading Produced Amount rather than
        /// the property name; renaming the property leaves that term unchanged.
        /// </summary>
        [DataMember(Order = 10)]
        [DataDictionaryTerm("Produced Amount")]
        public double ApprovedAmount { get; set; }

        /// <summary>
        /// Apart from ArticleNumber, the members ordered 1 to 6 map to the ProdPlace and
        /// OperatorStation tables rather than Orders.
        /// </summary>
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
        /// The goal values are nullable, so an unset goal reads null rather than 0; nothing here
        /// bounds their range.
        /// </summary>
        [DataMember(Order = 4)]
        [DatabaseField("ProdPlace", "GoalPrc")]
        public double? AvailabilityGoal { get; set; }

        [DataMember(Order = 5)]
        [DatabaseField("OperatorStation", "ScrappedGoalKass")]
        public double? QualityGoal { get; set; }

        [DataMember(Order = 5)]
        [DatabaseField("OperatorStation", "OpEfficiency")]
        public double? PerformanceGoal { get; set; }

        [DataMember(Order = 6)]
        [DatabaseField("ProdPlace", "OEEGoal")]
        public double? OEEGoal { get; set; }
                

        /// <summary>
        /// From here most members map to columns of Orders, and several column names differ from
        /// their property names, such as ProductDes for ArticleDescription.
        /// </summary>
        [DataMember(Order = 7)]
        [DatabaseField("Orders", "Order_No")]
        public string Order_No { get; set; }

        [DataMember(Order = 8)]
        [DatabaseField("Orders", "ProductNo")]
        public string ProductNo { get; set; }

        [DataMember(Order = 9)]
        [DatabaseField("Orders", "Notes")]
        public string Notes { get; set; }

        [DataMember(Order = 11)]
        [DatabaseField("Orders", "UserId")]
        public string UserId { get; set; }

        [DataMember(Order = 12)]
        [DatabaseField("Orders", "Flag")]
        public int? Flag { get; set; }

        [DataMember(Order = 13)]
        [DatabaseField("Orders", "Extra")]
        public string Extra { get; set; }

        /// <summary>
        /// Non-nullable bool, so an object given no value reads false.
        /// </summary>
        [DataMember(Order = 14)]
        [DatabaseField("Orders", "Completed")]
        public bool Completed { get; set; }
                

        /// <summary>
        /// The only Orders member that also carries a dictionary term: Planned Amount, beside
        /// ApprovedAmount's Produced Amount.
        /// </summary>
        [DataMember(Order = 16)]
        [DatabaseField("Orders", "EstimatedAmount")]
        [DataDictionaryTerm("Planned Amount")]
        public double? EstimatedAmount { get; set; }

        /// <summary>
        /// Maps to OperatorStation like the goals above, though its Order places it among the
        /// Orders members.
        /// </summary>
        [DataMember(Order = 17)]
        [DatabaseField("OperatorStation", "OperatorStation_Id")]
        public long? OperatorStation_Id { get; set; }

        [DataMember(Order = 18)]
        [DatabaseField("Orders", "OpUnitTime")]
        public double OpUnitTime { get; set; }

        /// <summary>
        /// Nullable, unlike OpUnitTime and RiggTime around it, so it reads null rather than 0 when
        /// unset.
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

        /// <summary>
        /// AmountPerUnit and OpUnitTime are the two inputs named in the Formula text of
        /// GoalCycleTimeMachine and SpeedGoal; both are non-nullable doubles and read 0 when unset.
        /// </summary>
        [DataMember(Order = 26)]
        [DatabaseField("Orders", "AmountPerUnit")]
        public double AmountPerUnit { get; set; }
        

        [DataMember(Order = 31)]
        [DatabaseField("Orders", "Article_Id")]
        public int? Article_Id { get; set; }

        [DataMember(Order = 31)]
        [DatabaseField("Orders", "ProductDes")]
        public string ArticleDescription { get; set; }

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
        /// CS1 to CS18 are plain string columns of Orders, each named after its column; the CSnName
        /// properties further down carry Term text instead of a column mapping.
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
        /// No CSnName has a DatabaseField. Each one's Term text calls the same database function,
        /// and only its argument changes from one property to the next. The class stores whatever
        /// string is assigned and never evaluates the call.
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
        /// Not computed here. The Formula text records it as the product of OPUnitTime and
        /// AmountPerUnit, so 2 and 3 give 6, and whatever fills the object must set it. SpeedGoal
        /// carries identical formula text.
        /// </summary>
        [DataMember(Order = 91)]
        [DataDictionaryTerm("Machine Goal Cycle Time")]
        [Formula("=Orders.OPUnitTime * Orders.AmountPerUnit")]
        public double GoalCycleTimeMachine { get; set; }

        [DataMember(Order = 92)]
        [Formula("=Orders.OPUnitTime * Orders.AmountPerUnit")]
        public double SpeedGoal { get; set; }
        /// <summary>
        /// Its dictionary term, Goal Speed, is the name referenced inside the Term text of
        /// SpeedGoalInUnits.
        /// </summary>
        [DataMember(Order = 93)]
        [DataDictionaryTerm("Goal Speed")]
        public double SpeedGoalInSeconds { get; set; }
        /// <summary>
        /// The Term text combines the Goal Speed term with a TimeLabel placeholder; no such
        /// conversion runs in this class, so the value is only what a caller assigns.
        /// </summary>
        [DataMember(Order = 94)]
        [Term("=[Goal Speed] units/[TimeLabel]")]
        public double SpeedGoalInUnits { get; set; }


        /// <summary>
        /// Read left to right, the Formula text picks the first matching case. No ongoing stop
        /// gives Lime; otherwise Flag 2 gives Silver, DTTypeGroup_Id 1 gives Goldenrod, and
        /// anything else gives Red. So an order with Flag 2 reads Silver during an ongoing stop but
        /// Lime without one. Nothing here evaluates the rule.
        /// </summary>
        [DataMember(Order = 95)]
        [Formula("No ongoing stop? => Lime;Flag=2? => Silver; DTTypeGroup_Id=1? => Goldenrod; Else => Red")]
        public string StatusColor { get; set; }
                

        /// <summary>
        /// Non-nullable int, reading 0 when unset; it is the last member with an explicit Order.
        /// </summary>
        [DataMember(Order = 96)]
        [DatabaseField("OperatorStation", "MultipleOrdersType")]
        public int MultipleOrdersType { get; set; }

        /// <summary>
        /// Has DatabaseField but no DataMember, so it is never serialized directly; the private
        /// string below carries its value under the name PlannedStartTime.
        /// </summary>
        [DatabaseField("Orders", "StartTime_Planned")]
        public DateTime? PlannedStartTime { get; set; }

        /// <summary>
        /// Private access is enough for DataContractSerializer, which handles members marked
        /// DataMember regardless of access. With no Order, it is written before every ordered
        /// member of this class, alphabetically among the other unordered ones.
        /// </summary>
        [DataMember(Name = "PlannedStartTime")]
        private string PlannedStartTimeForSerialization
        {
            // Runs on serialization; how a value or null becomes text is decided by the base class
            // helper.
            get { return DateTimeNullableToString( PlannedStartTime ); }
            // Runs on deserialization only when the element is present; if it is absent the setter
            // is skipped and PlannedStartTime stays null.
            set { PlannedStartTime = StringToDateTimeNullable( value ); }
        }

        [DatabaseField("Orders", "EndTime_Planned")]
        public DateTime? PlannedEndTime { get; set; }

        [DataMember(Name = "PlannedEndTime")]
        private string PlannedEndTimeForSerialization
        {
            get { return DateTimeNullableToString( PlannedEndTime ); }
            set { PlannedEndTime = StringToDateTimeNullable( value ); }
        }


        [DatabaseField("Orders", "Updated")]
        public DateTime? Updated { get; set; }

        [DataMember(Name = "Updated")]
        private string UpdatedForSerialization
        {
            get { return DateTimeNullableToString( Updated ); }
            set { Updated = StringToDateTimeNullable( value ); }
        }


        [DatabaseField("Orders", "EndTime")]
        public DateTime? EndTime { get; set; }

        [DataMember(Name = "EndTime")]
        private string EndTimeForSerialization
        {
            get { return DateTimeNullableToString( EndTime ); }
            set { EndTime = StringToDateTimeNullable( value ); }
        }


        [DatabaseField("Orders", "StartTime")]
        public DateTime? StartTime { get; set; }

        [DataMember(Name = "StartTime")]
        private string StartTimeForSerialization
        {
            get { return DateTimeNullableToString( StartTime ); }
            set { StartTime = StringToDateTimeNullable( value ); }
        }

        
        /// <summary>
        /// A separate property from PlannedStartTime, with its own string mirror under the name
        /// StartTime_planned; each is read and written independently.
        /// </summary>
        [DatabaseField("Orders", "StartTime_planned")]
        public DateTime? StartTime_planned { get; set; }

        [DataMember(Name = "StartTime_planned")]
        private string StartTime_plannedForSerialization
        {
            get { return DateTimeNullableToString( StartTime_planned ); }
            set { StartTime_planned = StringToDateTimeNullable( value ); }
        }


        [DatabaseField("Orders", "EndTime_planned")]
        public DateTime? EndTime_planned { get; set; }

        [DataMember(Name = "EndTime_planned")]
        private string EndTime_plannedForSerialization
        {
            get { return DateTimeNullableToString( EndTime_planned ); }
            set { EndTime_planned = StringToDateTimeNullable( value ); }
        }

        [DatabaseField("Orders", "ProdTime_planned")]
        public DateTime? ProdTime_planned { get; set; }

        [DataMember(Name = "ProdTime_planned")]
        private string ProdTime_plannedForSerialization
        {
            get { return DateTimeNullableToString( ProdTime_planned ); }
            set { ProdTime_planned = StringToDateTimeNullable( value ); }
        }


        /// <summary>
        /// Imported and ExportDate follow the same pattern: a DateTime? mapped to Orders and left
        /// out of the contract, plus a private string under the same wire name converted by the
        /// base class helpers.
        /// </summary>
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
    }

    
}

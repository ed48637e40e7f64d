/*
 * Carries one team's shift OEE figures for a production place, along with their goals and 0–100
 * capped variants. The public constructor sends the place, machine, external id and time zone to
 * BaseDTO and copies every other argument into a private field unchanged. Each field is exposed
 * through a property whose setter is protected, so only this class and derived types can change it
 * after construction. Attributes on the properties name a table and column, a dictionary term, a
 * label or a formula. The two shift times travel as strings through private serialization
 * properties.
 */
#region Using Directives

using System;
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System.Runtime.Serialization;

#endregion

namespace ZENDADOR.Services.Services.Shift
{
    [DataContract(Name = "ShiftStatistics", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class ShiftStatisticsDto : BaseDTO
    {
        private int teamId;
        private int teamNumber;
        private string teamName;
        private string teamColor;
        private DateTime shiftStart;
        /// <summary>
        /// Nullable, unlike shiftStart, so a shift with no end time is representable; null is
        /// carried through the nullable string helpers.
        /// </summary>
        private DateTime? shiftEnd;
        private Int32 duration;
        private float? oee;
        private float? availability;
        private float? quality;
        private float? performance;
        /// <summary>
        /// The only metric field that is not nullable, so every instance holds some produced
        /// amount.
        /// </summary>
        private float producedAmount;
        private float? oeeGoal;
        private float? availabilityGoal;
        private float? qualityGoal;
        private float? performanceGoal;
        /// <summary>
        /// The capped values are stored exactly as passed in; nothing here applies the clamp
        /// described by the Formula attributes.
        /// </summary>
        private float? oeeCapped;
        private float? availabilityCapped;
        private float? qualityCapped;
        private float? performanceCapped;

        /// <summary>
        /// Lets derived types build an instance and fill it through the protected setters.
        /// DataContractSerializer does not call constructors when deserializing.
        /// </summary>
        protected ShiftStatisticsDto()
        {
        }

        /// <summary>
        /// No argument is validated or derived. For example, oee 120 with oeeCapped 90 is stored as
        /// both 120 and 90, even though the two disagree.
        /// </summary>
        public ShiftStatisticsDto( Int32 prodplaceId, string impMachineId, string maintSysExternalId, TimeZoneInfo zone, int teamId, int teamNumber, string teamName, string teamColor, DateTime shiftStart, DateTime? shiftEnd, Int32 duration, float? oee, float? availability, float? quality, float? performance, float producedAmount, float? oeeGoal, float? availabilityGoal, float? qualityGoal, float? performanceGoal, float? oeeCapped, float? availabilityCapped, float? qualityCapped, float? performanceCapped )
            : base( prodplaceId, impMachineId, maintSysExternalId, zone )
        {
            this.teamId = teamId;
            this.teamNumber = teamNumber;
            this.teamName = teamName;
            this.teamColor = teamColor;

            this.shiftStart = shiftStart;
            this.shiftEnd = shiftEnd;
            this.duration = duration;
            this.oee = oee;
            this.availability = availability;
            this.quality = quality;
            this.performance = performance;
            this.producedAmount = producedAmount;
            this.oeeGoal = oeeGoal;
            this.availabilityGoal = availabilityGoal;
            this.qualityGoal = qualityGoal;
            this.performanceGoal = performanceGoal;
            this.oeeCapped = oeeCapped;
            this.availabilityCapped = availabilityCapped;
            this.qualityCapped = qualityCapped;
            this.performanceCapped = performanceCapped;
        }

        /// <summary>
        /// TeamId and TeamNumber both use Order 1, so the serializer writes them alphabetically as
        /// TeamId and then TeamNumber.
        /// </summary>
        [DataMember(Order = 1)]
        [DatabaseField("Team", "Team_Id")]
        public int TeamId {
            get { return teamId; }
            protected set { teamId = value; }
        }

        [DataMember(Order = 1)]
        [DatabaseField("Team", "TeamNumber")]
        public int TeamNumber
        {
            get { return teamNumber; }
            protected set { teamNumber = value; }
        }

        [DataMember(Order = 2)]
        [DatabaseField("Team", "TeamName")]
        public string TeamName
        {
            get { return teamName; }
            protected set { teamName = value; }
        }

        [DataMember(Order = 3)]
        [DatabaseField("Team", "Color")]
        public string TeamColor
        {
            get { return teamColor; }
            protected set { teamColor = value; }
        }

        /// <summary>
        /// Not a DataMember. The private string property below sends this value under the name
        /// ShiftStart, and because it has no Order it is written before the ordered members.
        /// </summary>
        [Term( "Shift start time" )]
        public DateTime ShiftStart
        {
            get { return shiftStart; }
            protected set { this.shiftStart = value; }
        }
        [DataMember( Name = "ShiftStart" )]
        private string ShiftStartForSerialization
        {
            get { return DateTimeToString( this.ShiftStart ); }
            set { this.ShiftStart = StringToDateTime( value ); }
        }
        /// <summary>
        /// A null ShiftEnd is allowed and round-trips through DateTimeNullableToString and
        /// StringToDateTimeNullable.
        /// </summary>
        [Term( "Shift end time" )]
        public DateTime? ShiftEnd
        {
            get { return shiftEnd; }
            protected set { this.shiftEnd = value; }
        }
        [DataMember( Name = "ShiftEnd" )]
        private string ShiftEndForSerialization
        {
            // Uses the nullable conversions so a missing end time survives serialization instead
            // of failing the conversion.
            get { return DateTimeNullableToString( this.ShiftEnd ); }
            set { this.ShiftEnd = StringToDateTimeNullable( value ); }
        }
        [DataMember( Order = 6 )]
        [Term( "Shift duration" )]
        public Int32 Duration
        {
            get { return duration; }
            protected set { this.duration = value; }
        }
        /// <summary>
        /// Availability has Order 7 and OEE has Order 8, so the wire order follows these numbers
        /// rather than the order in which the fields are declared.
        /// </summary>
        [DataMember( Order = 7 )]
        [DataDictionaryTerm( "Availability" )]
        public float? Availability
        {
            get { return availability; }
            protected set { availability = value; }
        }
        [DataMember( Order = 8 )]
        [DataDictionaryTerm( "OEE" )]
        public float? OEE
        {
            get { return oee; }
            protected set { oee = value; }
        }
        [DataMember( Order = 9 )]
        [DataDictionaryTerm( "Quality" )]
        public float? Quality
        {
            get { return quality; }
            protected set { quality = value; }
        }
        [DataMember( Order = 10 )]
        [DataDictionaryTerm( "Performance" )]
        public float? Performance
        {
            get { return performance; }
            protected set { performance = value; }
        }
        [DataMember( Order = 11 )]
        [DataDictionaryTerm( "Produced Amount" )]
        public float ProducedAmount
        {
            get { return producedAmount; }
            protected set { producedAmount = value; }
        }
        /// <summary>
        /// Shares Order 11 with ProducedAmount, so alphabetical sorting puts OEEGoal first within
        /// that order.
        /// </summary>
        [DataMember( Order = 11 )]        
        [DatabaseField("ProdPlace", "OEEGoal")]
        public float? OEEGoal
        {
            get { return oeeGoal; }
            protected set { oeeGoal = value; }
        }
        /// <summary>
        /// The goal comes from the ProdPlace column GoalPrc, not from a column named after
        /// availability.
        /// </summary>
        [DataMember(Order = 12)]
        [DatabaseField("ProdPlace", "GoalPrc")]		
        public float? AvailabilityGoal
        {
            get { return availabilityGoal; }
            protected set { availabilityGoal = value; }
        }
        /// <summary>
        /// QualityGoal and PerformanceGoal both have Order 13 and map to OperatorStation columns
        /// rather than ProdPlace columns.
        /// </summary>
        [DataMember(Order = 13)]
        [DatabaseField("OperatorStation", "ScrappedGoalKass")]		
        public float? QualityGoal
        {
            get { return qualityGoal; }
            protected set { qualityGoal = value; }
        }
        [DataMember(Order = 13)]
        [DatabaseField("OperatorStation", "OPEfficiency")]		
        public float? PerformanceGoal
        {
            get { return performanceGoal; }
            protected set { performanceGoal = value; }
        }
        /// <summary>
        /// The formula clamps to the range 0–100. For example, OEE 112.5 gives 100, −3 gives 0, and
        /// 87 stays 87. The stored value is whatever the constructor received.
        /// </summary>
        [DataMember(Order = 14)]
        [Formula( "=OEE>100?=>100;OEE<0?=>0;OEE" )]
        public float? OEE_capped
        {
            get { return oeeCapped; }
            protected set { oeeCapped = value; }
        }
        /// <summary>
        /// The four capped members all share Order 14, so they are serialized alphabetically, with
        /// Availability_capped first and Quality_capped last.
        /// </summary>
        [DataMember( Order = 14 )]
        [Formula( "=Availability>100?=>100;Availability<0?=>0;Availability" )]
        public float? Availability_capped
        {
            get { return availabilityCapped; }
            protected set { availabilityCapped = value; }
        }
        [DataMember( Order = 14 )]
        [Formula( "=Performance>100?=>100;Performance<0?=>0;Performance" )]
        public float? Performance_capped
        {
            get { return performanceCapped; }
            protected set { performanceCapped = value; }
        }
        /// <summary>
        /// Same clamp rule as the other capped values: Quality 101 gives 100, and Quality −0.5
        /// gives 0.
        /// </summary>
        [DataMember( Order = 14 )]
        [Formula( "=Quality>100?=>100;Quality<0?=>0;Quality" )]
        public float? Quality_capped
        {
            get { return qualityCapped; }
            protected set { qualityCapped = value; }
        }			
    }
}

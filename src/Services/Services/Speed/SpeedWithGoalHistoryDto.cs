/*
 * Carries one history row of actual and goal speed for a production place and time slice as the
 * "SpeedWithGoalHistory" data contract. The base class takes the identity values, and this class
 * adds the slice bounds, actual and goal speeds, cycle times and unit labels. The constructor sets
 * everything once, and only subclasses or deserialization use the protected setters. The slice
 * start and end go over the wire only as strings, built and parsed by base-class helpers through
 * private wrapper properties. Several members share an Order value, so the serializer places them
 * alphabetically within each order.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.Speed
{
    /// <summary>    
    /// Represents a SpeedWithGoalHistoryDto object.    
    /// </summary>    
    [DataContract(Name = "SpeedWithGoalHistory", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class SpeedWithGoalHistoryDto : BaseDTOForPeriod
    {
        /// <summary>
        /// These are non-nullable DateTime fields. An instance built by the empty constructor
        /// therefore holds DateTime.MinValue until deserialization sets them.
        /// </summary>
        private DateTime periodStart;
        private DateTime periodEnd;
        /// <summary>
        /// Speeds, cycle times and goals are nullable floats, so a missing measurement travels as
        /// null rather than zero. Their non-nullable neighbours default to 0.
        /// </summary>
        private float? speedInUnits;
        private float? speedInSeconds;
        private float? cycleTime;
        private float? machineCycleTime;
        private int timeCoef;
        /// <summary>
        /// A float keeps about seven significant digits, so not every whole amount above 16,777,216
        /// can be stored exactly.
        /// </summary>
        private float totalProducedAmount;
        private float? goalCycleTime;
        private float? speedGoalInUnits;
        private float? speedGoalInSeconds;
        /// <summary>
        /// An int holds up to 2,147,483,647, a narrower range than the long used for the same
        /// measure in SpeedDTO.
        /// </summary>
        private int availTime;
        private string units;
        private string timeLabel;

        /// <summary>
        /// Leaves every field at its default for subclasses or deserialization to fill.
        /// </summary>
        protected SpeedWithGoalHistoryDto()
        { }

        /// <summary>
        /// The three goal arguments come after machineCycleTime in the parameter list. Their
        /// assignments come last in the body, but the fields are independent, so the order has no
        /// effect.
        /// </summary>
        public SpeedWithGoalHistoryDto(int prodplaceId,
            string impMachineId,
            string maintSysExternalId,
            long? periodKeyId,
            TimeZoneInfo zone,
            DateTime periodStart,
            DateTime periodEnd,
            float? speedInUnits,
            float? speedInSeconds,
            float? cycleTime,
            float? machineCycleTime,
            float? goalCycleTime,
            float? speedGoalInUnits,
            float? speedGoalInSeconds,
            int timeCoef,
            float totalProducedAmount,
            int availTime,
            string units,
            string timeLabel)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {
            this.periodStart = periodStart;
            this.periodEnd = periodEnd;
            this.speedInUnits = speedInUnits;
            this.speedInSeconds = speedInSeconds;
            this.cycleTime = cycleTime;
            this.machineCycleTime = machineCycleTime;
            this.timeCoef = timeCoef;
            this.totalProducedAmount = totalProducedAmount;
            this.availTime = availTime;
            this.units = units;
            this.timeLabel = timeLabel;
            this.goalCycleTime = goalCycleTime;
            this.speedGoalInUnits = speedGoalInUnits;
            this.speedGoalInSeconds = speedGoalInSeconds;
        }

        /// <summary>
        /// Property defines time period start for the record
        /// </summary>
        public DateTime PeriodStart
        {
            // PeriodStart carries no DataMember. It reaches the wire only through
            // PeriodStartForSerialization.
            get { return periodStart; }
            protected set { periodStart = value; }
        }

        /// <summary>
        /// The getter formats PeriodStart with the base DateTimeToString helper, and the setter
        /// parses it back with StringToDateTime, so the string format is defined in the base class.
        /// With no Order set, this member keeps the default order, and such members are written
        /// before every ordered member.
        /// </summary>
        [DataMember(Name = "PeriodStart")]
        private string PeriodStartForSerialization
        {
            get => DateTimeToString(PeriodStart);
            set => PeriodStart = StringToDateTime(value);
        }

        /// <summary>
        /// Property defines time period end for the record
        /// </summary>
        public DateTime PeriodEnd
        {
            get { return periodEnd; }
            protected set { periodEnd = value; }
        }

        /// <summary>
        /// PeriodEnd gets the same string wrapping as PeriodStart, with the same helpers and the
        /// same unordered placement.
        /// </summary>
        [DataMember(Name = "PeriodEnd")]
        private string PeriodEndForSerialization
        {
            get => DateTimeToString(PeriodEnd);
            set => PeriodEnd = StringToDateTime(value);
        }

        /// <summary>
        /// Property defines Speed in units
        /// </summary>
        [DataMember(Order = 1)]
        [Term("=Speed units/[TimeLabel] ")]
        public float? SpeedInUnits
        {
            // Shares Order 1 with SpeedGoalInUnits. Alphabetical tie-breaking writes
            // SpeedGoalInUnits first.
            get { return speedInUnits; }
            protected set { speedInUnits = value; }
        }

        /// <summary>
        /// Property defines Speed in Seconds
        /// </summary>
        [DataMember(Order = 2)]
        [DataDictionaryTerm("Speed")]
        public float? SpeedInSeconds
        {
            // Shares Order 2 with SpeedGoalInSeconds, which is written first by the same
            // alphabetical rule.
            get { return speedInSeconds; }
            protected set { speedInSeconds = value; }
        }

        /// <summary>
        /// Property defines Cycle Time
        /// </summary>

        [DataMember(Order = 3)]
        [DataDictionaryTerm("Cycle Time")]
        public float? CycleTime
        {
            get { return cycleTime; }
            protected set { cycleTime = value; }
        }

        /// <summary>
        /// Order 3 is shared by CycleTime, GoalCycleTime and MachineCycleTime. They are written in
        /// that alphabetical order.
        /// </summary>
        [DataMember(Order = 3)]
        [DataDictionaryTerm("Machine Cycle Time")]
        public float? MachineCycleTime
        {
            get { return machineCycleTime; }
            protected set { machineCycleTime = value; }
        }

        /// <summary>
        /// Property defines Coeff
        /// </summary>
        [DataMember(Order = 4)]
        [Term("[Coeff] from dbo.fnAX_Std_SettingValue_GetUnitData()")]
        public int TimeCoef
        {
            get { return timeCoef; }
            protected set { timeCoef = value; }
        }

        /// <summary>
        /// Property defines Produced Amount OEE
        /// </summary>
        [DataMember(Order = 5)]
        [DataDictionaryTerm("Produced Amount OEE")]
        public float TotalProducedAmount
        {
            // The produced amount is a float here but a long in SpeedDTO, so copying between the
            // two may round large values.
            get { return totalProducedAmount; }
            protected set { totalProducedAmount = value; }
        }

        /// <summary>
        /// Property defines Produced Time Within Orders
        /// </summary>

        [DataMember(Order = 6)]
        [DataDictionaryTerm("Production Time Within Orders")]
        public int AvailTime
        {
            get { return availTime; }
            protected set { availTime = value; }
        }

        /// <summary>
        /// Property defines Speed Units
        /// </summary>
        [DataMember(Order = 7)]
        [Term("dbo.fnAX_Std_SettingValue_GetStringByID(200)")]
        public string Units
        {
            get { return units; }
            protected set { units = value; }
        }

        /// <summary>
        /// Property defines Time Unit
        /// </summary>
        [DataMember(Order = 8)]
        [Term("[Code] from dbo.fnAX_Std_SettingValue_GetUnitData()")]
        public string TimeLabel
        {
            get { return timeLabel; }
            protected set { timeLabel = value; }
        }

        /// <summary>
        /// Property defines Goal Speed in Units
        /// </summary>
        [DataMember(Order = 1)]
        [Term("=Goal Speed units/[TimeLabel] ")]
        public float? SpeedGoalInUnits
        {
            // The goal speed pairs with SpeedInUnits by Order value and by Term text. Either may
            // be null independently of the other.
            get { return speedGoalInUnits; }
            protected set { speedGoalInUnits = value; }
        }

        /// <summary>
        /// Property defines Goal Speed in Seconds
        /// </summary>
        [DataMember(Order = 2)]
        [DataDictionaryTerm("Goal Speed")]
        public float? SpeedGoalInSeconds
        {
            get { return speedGoalInSeconds; }
            protected set { speedGoalInSeconds = value; }
        }

        /// <summary>
        /// Property defines Goal Cycle Time
        /// </summary>
        [DataMember(Order = 3)]
        [DataDictionaryTerm("Goal Cycle Time")]
        public float? GoalCycleTime
        {
            // GoalCycleTime falls between CycleTime and MachineCycleTime in the serialized order,
            // because all three share Order 3.
            get { return goalCycleTime; }
            protected set { goalCycleTime = value; }
        }
    }
}

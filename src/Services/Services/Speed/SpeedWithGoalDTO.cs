/*
 * Reports actual speed against goal speed for a production place over a period. Each speed is
 * given in three forms: per configured time unit, in seconds, and as cycle time. It also carries
 * the unit settings and totals those figures come with. The constructor sends place, machine,
 * external id, period key and zone to BaseDTOForPeriod and copies the remaining eleven values as
 * given. Orders 1 to 11 are all distinct, so members serialize in declaration order.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.Speed
{
    [DataContract(Name = "SpeedWithGoal", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class SpeedWithGoalDTO : BaseDTOForPeriod
    {
        /// <summary>
        /// The Term label embeds the Units and TimeLabel values, so those two members are needed to
        /// read Speed.
        /// </summary>
        [DataMember(Order = 1)]
        [Term("=Speed units/[TimeLabel]")]
        public double Speed { get; protected set; }

        [DataMember(Order = 2)]
        [DataDictionaryTerm("Speed")]
        public double SpeedInSeconds { get; protected set; }

        [DataMember(Order = 3)]
        [DataDictionaryTerm("Cycle Time")]
        public double CycleTime { get; protected set; }

        [DataMember(Order = 4)]
        [Term("=[Goal Speed] units/[TimeLabel]")]
        public double SpeedGoal { get; protected set; }

        [DataMember(Order = 5)]
        [DataDictionaryTerm("Goal Speed")]
        public double SpeedGoalInSeconds { get; protected set; }

        [DataMember(Order = 6)]
        [DataDictionaryTerm("Goal Cycle Time")]
        public double CycleTimeGoal { get; protected set; }

        /// <summary>
        /// Labelled as the Coeff column of the SQL function fnAX_Std_SettingValue_GetUnitData, the
        /// same function that supplies TimeLabel's Code.
        /// </summary>
        [DataMember(Order = 7)]
        [Term("[Coeff] from dbo.fnAX_Std_SettingValue_GetUnitData()")]
        public int TimeCoef { get; protected set; }

        [DataMember(Order = 8)]
        [DataDictionaryTerm("Produced Amount OEE")]
        public long TotalProducedAmount { get; protected set; }

        [DataMember(Order = 9)]
        [DataDictionaryTerm("Production Time Within Orders")]
        public long AvailTime { get; protected set; }

        [DataMember(Order = 10)]
        [Term("dbo.fnAX_Std_SettingValue_GetStringByID(200)")]
        public string Units { get; protected set; }

        [DataMember(Order = 11)]
        [Term("[Code] from dbo.fnAX_Std_SettingValue_GetUnitData()")]
        public string TimeLabel { get; protected set; }

        /// <summary>
        /// Lets derived types build an instance and fill it through the protected setters.
        /// </summary>
        protected SpeedWithGoalDTO() { }

        /// <summary>
        /// Performs no conversion between the speed, seconds and cycle-time forms; all three are
        /// trusted to be consistent as passed. periodKeyId may be null and is forwarded to the base
        /// as is.
        /// </summary>
        public SpeedWithGoalDTO(int prodplaceId, string impMachineId, string maintSysExternalId, Int64? periodKeyId, TimeZoneInfo zone,
            double speed, double speedInSeconds, double cycleTime, double speedGoal, double speedGoalInSeconds,
            double cycleTimeGoal, int timeCoef, long totalProducedAmount, long availTime, string units, string timeLabel)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {
            Speed = speed;
            SpeedInSeconds = speedInSeconds;
            CycleTime = cycleTime;
            SpeedGoal = speedGoal;
            SpeedGoalInSeconds = speedGoalInSeconds;
            CycleTimeGoal = cycleTimeGoal;
            TimeCoef = timeCoef;
            TotalProducedAmount = totalProducedAmount;
            AvailTime = availTime;
            Units = units;
            TimeLabel = timeLabel;
        }
    }
}

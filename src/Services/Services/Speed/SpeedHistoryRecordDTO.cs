using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.Speed
{
    /// <summary>    
    /// Represents a SpeedHistoryRecordDTO object.    
    /// </summary>    
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data", Name = "SpeedHistoryRecord")]
    [System.Serializable]
    public class SpeedHistoryRecordDTO : BaseDTO
    {
        /// <summary>
        /// Parameterless constructor kept protected so a data contract serializer can build the
        /// object while callers outside derived types must go through the public constructor.
        /// </summary>
        protected SpeedHistoryRecordDTO()
        {
        }

        /// <summary>
        /// Only the identity and time zone are set here; every figure stays at its default (zero or
        /// null) until the public setters assign it.
        /// </summary>
        public SpeedHistoryRecordDTO(int prodplaceId, string impMachineId, string maintSysExternalId, TimeZoneInfo zone)
            : base(prodplaceId, impMachineId, maintSysExternalId, zone)
        {
        }

        /// <summary>
        /// Property defines Scheduled Time
        /// </summary>
        [DataMember(Order = 3)]
        [DataDictionaryTerm("Scheduled Time")]
        public long ShedTime { get; set; }

        /// <summary>
        /// Property defines Produce Time With in Orders
        /// </summary>
        [DataMember(Order = 4)]
        [DataDictionaryTerm("Production Time Within Orders")]
        public long AvailTime { get; set; }

        /// <summary>
        /// Property defines Speed in Seconds
        /// </summary>
        [DataMember(Order = 5)]
        [DataDictionaryTerm("Speed")]
        public double SpeedInSeconds { get; set; }

        /// <summary>
        /// Property defines Speed
        /// </summary>
        [DataMember(Order = 6)]
        [Term("=Speed units/[TimeLabel]")]
        public double Speed { get; set; }

        /// <summary>
        /// Property defines the Goal Speed in seconds
        /// </summary>
        [DataMember(Order = 7)]
        [DataDictionaryTerm("Goal Speed")]
        public double SpeedGoalInSeconds { get; set; }

        /// <summary>
        /// Property defines the Goal Speed
        /// </summary>
        [DataMember(Order = 8)]
        [Term("=[Goal Speed] units/[TimeLabel]")]
        public double SpeedGoal { get; set; }

        /// <summary>
        /// Property defines Cycle Time In Seconds
        /// </summary>
        [DataMember(Order = 9)]
        [DataDictionaryTerm("Cycle Time")]
        public double CycleTimeInSeconds { get; set; }

        /// <summary>
        /// Property defines Produced Amount OEE
        /// </summary>
        [DataMember(Order = 10)]
        [DataDictionaryTerm("Produced Amount OEE")]
        public long TotalProducedAmountOEE { get; set; }

        /// <summary>
        /// Property defines Produced Amount OEE Goal
        /// </summary>
        [DataMember(Order = 11)]
        [DataDictionaryTerm("Produced Amount OEE Goal")]
        public long GoalAmount { get; set; }

        /// <summary>
        /// Property defines Production system goal OEE
        /// </summary>
        [DataMember(Order = 12)]
        [DatabaseField("ProdPlace", "OEEGoal")]
        public double OEEGoal { get; set; }

        /// <summary>
        /// Property defines Coeff
        /// </summary>
        [DataMember(Order = 13)]
        [Term("[Coeff] from dbo.fnAX_Std_SettingValue_GetUnitData()")]
        public int TimeCoef { get; set; }

        /// <summary>
        /// Property defines Code
        /// </summary>
        [DataMember(Order = 14)]
        [Term("[Code] from dbo.fnAX_Std_SettingValue_GetUnitData()")]
        public string TimeLabel { get; set; }

        /// <summary>
        /// Property defines Units
        /// </summary>
        [DataMember(Order = 15)]
        [Term("dbo.fnAX_Std_SettingValue_GetStringByID(200)")]
        public string Units { get; set; }

        /// <summary>
        /// Property defines Start of Period
        /// </summary>
        [Term("Start of period")]
        public DateTime? StartOfPeriod { get; set; }

        /// <summary>
        /// Serialization property for <see cref="StartOfPeriod"/>. 
        /// </summary>
        [DataMember(Name = "StartOfPeriod")]
        private string StartOfPeriodForSerialization
        {
            // StartOfPeriod is sent as a string made by the base class helper rather than as a
            // DateTime, so clients receive the format that helper produces; a null start goes
            // through the nullable helper instead of failing.
            get => DateTimeNullableToString(StartOfPeriod);
            // Deserializing parses the string back through the base helper, so the text must match
            // what DateTimeNullableToString writes.
            set => StartOfPeriod = StringToDateTimeNullable(value);
        }

        /// <summary>
        /// Property defines End of Period
        /// </summary>
        [Term("End of period")]
        public DateTime? EndOfPeriod { get; set; }

        /// <summary>
        /// Serialization property for <see cref="EndOfPeriod"/>.
        /// </summary>
        [DataMember(Name = "EndOfPeriod")]
        private string EndOfPeriodForSerialization
        {
            // Same string round trip as the start of period; change both members together so that
            // start and end keep one format.
            get => DateTimeNullableToString(EndOfPeriod);
            // A client sending EndOfPeriod must use the format the base helper reads back.
            set => EndOfPeriod = StringToDateTimeNullable(value);
        }
    }
}

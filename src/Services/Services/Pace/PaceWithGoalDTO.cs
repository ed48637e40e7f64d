/*
 * Holds the current pace and its goal for one production place and period, each in display units
 * and in seconds. It also holds the goal cycle time, approved amount, scheduled and planned
 * production time, and the coefficient, units text and time label named in the Term attributes.
 * Unlike the other period types, it has public auto-properties and a public parameterless
 * constructor, so callers create it empty and fill each member. Nothing here computes or checks
 * the values.
 */
using ZENDADOR.Abstract.Attributes;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.Pace
{
    [DataContract(Name = "PaceWithGoal", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class PaceWithGoalDTO : Abstract.Entities.BaseDTOForPeriod
    {
        public PaceWithGoalDTO()
            : base()
        {
        }

        public PaceWithGoalDTO(int prodplaceId, string impMachineId, string maintSysExternalId, long? periodKeyId, System.TimeZoneInfo zone)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {
        }

        /// <summary>
        /// The Term text refers to Units and TimeLabel in this same object, so a client showing
        /// Pace reads those members too.
        /// </summary>
        [DataMember(Order = 1)]
        [Term("=Pace units/[TimeLabel]")]
        public double Pace { get; set; }

        [DataMember(Order = 2)]
        [DataDictionaryTerm("Pace")]
        public double PaceInSeconds { get; set; }

        [DataMember(Order = 3)]
        [Term("[Goal Pace] units/[TimeLabel]")]
        public double PaceGoal { get; set; }

        [DataMember(Order = 4)]
        [DataDictionaryTerm("Goal Pace")]
        public double PaceGoalInSeconds { get; set; }

        [DataMember(Order = 5)]
        [DataDictionaryTerm("Goal Cycle Time")]
        public double CycleTimeGoal { get; set; }

        [DataMember(Order = 6)]
        [DataDictionaryTerm("Approved Amount")]
        public long ApprovedAmount { get; set; }

        [DataMember(Order = 7)]
        [DataDictionaryTerm("Scheduled Time")]
        public long ScheduledTime { get; set; }

        [DataMember(Order = 8)]
        [DataDictionaryTerm("Planned Production Time")]
        public long PlannedProductionTime { get; set; }

        /// <summary>
        /// TimeCoef, Units and TimeLabel sit last in the order, after every measured value they
        /// describe.
        /// </summary>
        [DataMember(Order = 9)]
        [Term("[Coeff] from dbo.fnAX_Std_SettingValue_GetUnitData()")]
        public int TimeCoef { get; set; }

        [DataMember(Order = 10)]
        [Term("dbo.fnAX_Std_SettingValue_GetStringByID(200)")]
        public string Units { get; set; }

        [DataMember(Order = 11)]
        [Term("[Code] from dbo.fnAX_Std_SettingValue_GetUnitData()")]
        public string TimeLabel { get; set; }
    }
}

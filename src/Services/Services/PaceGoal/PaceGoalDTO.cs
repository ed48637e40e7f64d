/*
 * Carries the goal side of the pace figures for one production place and period. It holds the goal
 * pace in display units and in seconds, total and planned production time, goal cycle time, the
 * OEE goal, and the units text and time label. The constructor forwards the place and period
 * arguments to BaseDTOForPeriod and stores the rest in private fields. The properties read those
 * fields, and only this class, derived classes or deserialization can change them.
 */
using ZENDADOR.Abstract.Attributes;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.PaceGoal
{
    [DataContract(Name = "PaceGoal", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class PaceGoalDTO : Abstract.Entities.BaseDTOForPeriod
    {
        private double paceGoal;
        private double paceGoalInSeconds;
        private long totalTime;
        private long plannedProductionTime;
        private double cycleTimeGoal;
        private double oeeGoal;
        private string units;
        private string timeLabel;

        /// <summary>
        /// Protected, so instances come from the full constructor or from deserialization, which
        /// fills members through the protected setters without running a constructor.
        /// </summary>
        protected PaceGoalDTO()
        {
        }

        /// <summary>
        /// Many neighbouring parameters share a type: two doubles, two longs, two doubles and two
        /// strings. Swapping a pair at a call site still compiles. For example, passing
        /// plannedProductionTime before totalTime silently swaps TotalTime and
        /// PlannedProductionTime.
        /// </summary>
        public PaceGoalDTO(int prodplaceId, string impMachineId, string maintSysExternalId, long? periodKeyId, TimeZoneInfo zone, double paceGoal, double paceGoalInSeconds, long totalTime, long plannedProductionTime, double cycleTimeGoal, double oeeGoal, string units, string timeLabel)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {
            this.paceGoal = paceGoal;
            this.paceGoalInSeconds = paceGoalInSeconds;
            this.totalTime = totalTime;
            this.plannedProductionTime = plannedProductionTime;
            this.cycleTimeGoal = cycleTimeGoal;
            this.oeeGoal = oeeGoal;
            this.units = units;
            this.timeLabel = timeLabel;
        }

        [DataMember(Order = 1)]
        [Term("[Goal Pace] units/[TimeLabel]")]
        public double PaceGoal
        {
            get { return this.paceGoal; }
            protected set { this.paceGoal = value; }
        }

        [DataMember(Order = 2)]
        [DataDictionaryTerm("Goal Pace")]
        public double PaceGoalInSeconds
        {
            get { return this.paceGoalInSeconds; }
            protected set { this.paceGoalInSeconds = value; }
        }

        [DataMember(Order = 3)]
        [DataDictionaryTerm("Total Time")]
        public long TotalTime
        {
            get { return this.totalTime; }
            protected set { this.totalTime = value; }
        }

        [DataMember(Order = 4)]
        [DataDictionaryTerm("Planned Production Time")]
        public long PlannedProductionTime
        {
            get { return this.plannedProductionTime; }
            protected set { this.plannedProductionTime = value; }
        }

        [DataMember(Order = 5)]
        [DataDictionaryTerm("Goal Cycle Time")]
        public double CycleTimeGoal
        {
            get { return this.cycleTimeGoal; }
            protected set { this.cycleTimeGoal = value; }
        }

        /// <summary>
        /// OEEGoal is the only member here with a DatabaseField mapping, which binds it to the
        /// OEEGoal column of ProdPlace; the others carry only dictionary or Term labels.
        /// </summary>
        [DataMember(Order = 6)]
        [DatabaseField("ProdPlace", "OEEGoal")]
        public double OEEGoal
        {
            get { return this.oeeGoal; }
            protected set { this.oeeGoal = value; }
        }

        [DataMember(Order = 7)]
        [Term("dbo.fnAX_Std_SettingValue_GetStringByID(200)")]
        public string Units
        {
            get { return this.units; }
            protected set { this.units = value; }
        }

        /// <summary>
        /// Order 8 puts TimeLabel last, after Units, matching the order of the constructor's final
        /// two arguments.
        /// </summary>
        [DataMember(Order = 8)]
        [Term("[Code] from dbo.fnAX_Std_SettingValue_GetUnitData()")]
        public string TimeLabel
        {
            get { return this.timeLabel; }
            protected set { this.timeLabel = value; }
        }
    }
}

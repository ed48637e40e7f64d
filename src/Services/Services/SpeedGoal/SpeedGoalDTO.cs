/*
 * Carries the speed and cycle-time goals for one period plus the unit and time labels that
 * describe the speed. The keyed constructor is the only public way to build it. Setters are
 * protected, so the values stay as constructed for outside code. The parameterless constructor is
 * protected as well.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.SpeedGoal
{
	[DataContract(Name = "SpeedGoal", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
	public class SpeedGoalDTO : BaseDTOForPeriod
	{
		protected SpeedGoalDTO() { }

		public SpeedGoalDTO(int prodplaceId,
								string impMachineId,
								string maintSysExternalId,
								long? periodKeyId,
								System.TimeZoneInfo zone,
								double? speedGoal,
								double? cycleTimeGoal,
								double? speedGoalInSeconds,
								string units,
								string timeLabel)
		: base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
		{
			// Stores the three goals independently; none is derived from another here, and any of
			// them may be null.
			this.speedGoal = speedGoal;
			this.cycleTimeGoal = cycleTimeGoal;
			this.speedGoalInSeconds = speedGoalInSeconds;
			this.units = units;
			this.timeLabel = timeLabel;
		}

		double? speedGoal;
		/// <summary>
		/// The term reads the value as Goal Speed expressed in Units per TimeLabel. Clients need
		/// Units and TimeLabel from the same instance to label it.
		/// </summary>
		[DataMember(Order = 1)]
		[Term("=[Goal Speed] units/[TimeLabel]")]
		public double? SpeedGoal
		{
			get { return speedGoal; }
			protected set { speedGoal = value; }
		}

		double? cycleTimeGoal;
		[DataMember(Order = 2)]
		[DataDictionaryTerm("Goal Cycle Time")]
		public double? CycleTimeGoal
		{
			get { return cycleTimeGoal; }
			protected set { cycleTimeGoal = value; }
		}

		double? speedGoalInSeconds;
		/// <summary>
		/// Kept apart from SpeedGoal, which is written in the unit that TimeLabel names.
		/// </summary>
		[DataMember(Order = 3)]
		[DataDictionaryTerm("Goal Speed")]
		public double? SpeedGoalInSeconds
		{
			get { return speedGoalInSeconds; }
			protected set { speedGoalInSeconds = value; }
		}

		string units;
		/// <summary>
		/// A free label string, written fourth; the class does not check it against SpeedGoal.
		/// </summary>
		[DataMember(Order = 4)]
		[Term("dbo.fnAX_Std_SettingValue_GetStringByID(200)" )]
		public string Units
		{
			get {return units; }
			protected set { units = value; }
		}

		string timeLabel;
		/// <summary>
		/// Written last, Order 5, after Units; the Term attribute names the source of the code.
		/// </summary>
		[DataMember(Order = 5)]
		[Term("[Code] from dbo.fnAX_Std_SettingValue_GetUnitData()")]
		public string TimeLabel
		{
			get { return timeLabel; }
			protected set { timeLabel = value; }
		}
	}
}

/*
 * Describes one team shift in a calendar period: team identity, display color, start and end time
 * and duration. The keyed constructor is the only public way to build it, and all setters are
 * protected. Start and end times are DateTime properties that reach the wire through private
 * string members using base class helpers. The wire names are StartTime and EndTime, so clients
 * see the public names.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.TeamInfo
{
	[DataContract(Name = "TeamCalendarEvent", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
	public class TeamCalendarEventDTO : BaseDTOForPeriod
	{
		protected TeamCalendarEventDTO() { }

		public TeamCalendarEventDTO(int prodplaceId,
								string impMachineId,
								string maintSysExternalId,
								long? periodKeyId,
								TimeZoneInfo zone,
								int team_Id,
								string teamName,
								string color,
								DateTime? startTime,
								DateTime? endTime,
								long duration)
		: base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
		{
			// Stores each value as given. Duration is not computed from startTime and endTime
			// here, so the caller must keep them consistent.
			this.team_Id = team_Id;
			this.teamName = teamName;
			this.color = color;
			this.startTime = startTime;
			this.endTime = endTime;
			this.duration = duration;
		}
		int team_Id;
		[DataMember(Order = 1)]
		[DatabaseField("Team", "Team_Id")]
		public int Team_Id
		{
			get { return team_Id; }
			protected set { team_Id = value; }
		}
		string teamName;
		[DataMember(Order = 2)]
		[DatabaseField("Team", "Team_Nr")]
		public string TeamName
		{
			get { return teamName; }
			protected set { teamName = value; }
		}
		string color;
		[DataMember(Order = 3)]
		[DatabaseField("Team", "Color")]
		public string Color
		{
			get { return color; }
			protected set { color = value; }
		}
		/// <summary>
		/// Carries no DataMember; only StartTimeForSerialization below reaches the wire.
		/// </summary>
		DateTime? startTime;
		[Term("Start time of shift")]
		public DateTime? StartTime
		{
			get { return startTime; }
			protected set { startTime = value; }
		}
		/// <summary>
		/// Uses the base class string helpers, so the date format matches the other contracts; it
		/// has no Order, so it is written before the ordered members.
		/// </summary>
		[DataMember(Name = "StartTime")]
		private String StartTimeForSerialization
		{
			get { return DateTimeNullableToString(StartTime); }
			set { StartTime = StringToDateTimeNullable(value); }
		}
		DateTime? endTime;
		[Term("End time of shift")]
		public DateTime? EndTime
		{
			get { return endTime; }
			protected set { endTime = value; }
		}
		/// <summary>
		/// Works like StartTimeForSerialization. Deserializing replaces EndTime with the parsed
		/// string.
		/// </summary>
		[DataMember(Name = "EndTime")]
		private String EndTimeForSerialization
		{
			get { return DateTimeNullableToString(EndTime); }
			set { EndTime = StringToDateTimeNullable(value); }
		}
		long duration;
		/// <summary>
		/// Order 6 leaves 4 and 5 unused; the serializer only sorts by Order, so the gap leaves no
		/// trace on the wire.
		/// </summary>
		[DataMember(Order = 6)]
		[Term("Shift duration in seconds")]
		public long Duration
		{
			get { return duration; }
			protected set { duration = value; }
		}
	}
}

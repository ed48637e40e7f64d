/*
 * Describes the team on the ongoing shift for one machine. The keys are passed to BaseDTO through
 * the constructor, and the other members are public properties filled afterwards. Every DataMember
 * sets Name explicitly, so renaming a property keeps the wire contract. StartTime travels as a
 * string through base class helpers.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.TeamInfo
{
    [DataContract(Name = "TeamInfo", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class TeamInfoDTO : BaseDTO
    {
        protected TeamInfoDTO() { }

        public TeamInfoDTO(int prodplaceId, string impMachineId, string maintSysExternalId, TimeZoneInfo zone)
            : base(prodplaceId, impMachineId, maintSysExternalId, zone)
        { }

        [DataMember(Name = "Team_Id", Order = 1)]
        [DatabaseField("Team", "Team_Id")]
        public int Team_Id { get; set; }

        /// <summary>
        /// TeamNumber and TeamName both cite Team.Team_Nr, one as an int and one as a string.
        /// </summary>
        [DataMember(Name = "TeamNumber", Order = 2)]
        [DatabaseField("Team", "Team_Nr")]
        public int TeamNumber { get; set; }

        [DataMember(Name = "TeamName", Order = 3)]
        [DatabaseField("Team", "Team_Nr")]
        public string TeamName { get; set; }

        /// <summary>
        /// Carries no DataMember; the string member below carries it, and having no Order it is
        /// written before Team_Id.
        /// </summary>
        [Term("Start time of ongoing shift")]
        public DateTime? StartTime { get; set; }

        [DataMember(Name = "StartTime")]
        private String StartTimeForSerialization
        {
            get { return DateTimeNullableToString(StartTime); }
            set { StartTime = StringToDateTimeNullable(value); }
        }

        /// <summary>
        /// Color is a long here, while TeamCalendarEventDTO carries it as a string, so clients read
        /// the two contracts differently.
        /// </summary>
        [DataMember(Name = "Color", Order = 5)]
        [DatabaseField("Team", "Color")]
        public long Color { get; set; }

        [DataMember(Name = "Description", Order = 6)]
        [DatabaseField("Team", "Description")]
        public string Description { get; set; }
    }
}

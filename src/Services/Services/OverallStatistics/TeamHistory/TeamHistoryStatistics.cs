/*
 * Extends the overall statistics with the team that worked the period and the period's start and
 * end times, serialized under the same contract namespace.
 */
using ZENDADOR.Services.Services.OverallStatistics;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.OverallStatistics.TeamHistory
{
    [DataContract(Name = "TeamHistoryStatistics", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class TeamHistoryStatistics : Statistics
    {
        [DataMember(Order = 1)]
        public int Team_Id { get; protected set; }

        [DataMember(Order = 1)]
        public string TeamName { get; protected set; }

        [DataMember(Order = 1)]
        public string TeamColor { get; protected set; }

        public DateTime PeriodStartTime { get; protected set; }

        /// <summary>
        /// PeriodStartTime itself is not serialized. This private string property goes out under
        /// that name, converting through DateTimeToString and StringToDateTime, and having no
        /// Order, it is written before this class's Order = 1 members.
        /// </summary>
        [DataMember(Name = "PeriodStartTime")]
        string PeriodStartTimeForSerialization
        {
            get => DateTimeToString(PeriodStartTime);
            set => PeriodStartTime = StringToDateTime(value);
        }

        public DateTime PeriodEndTime { get; protected set; }

        [DataMember(Name = "PeriodEndTime")]
        string PeriodEndTimeForSerialization
        {
            get => DateTimeToString(PeriodEndTime);
            set => PeriodEndTime = StringToDateTime(value);
        }

        public TeamHistoryStatistics() : base() { }
    }

}

/*
 * Adds the start and end of the grouping period to a team's article statistics; both travel as
 * text produced by conversion helpers inherited through the class hierarchy.
 */
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.OverallStatistics
{
    /// <summary>
    /// Article statistics of one team in one grouping period.
    /// </summary>
    [DataContract(Name = "ArticleTeamHistoryStatistics", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class ArticleTeamHistoryStatistics : ArticleTeamStatistics
    {
        protected ArticleTeamHistoryStatistics() : base() { }

        public DateTime PeriodStartTime { get; protected set; }

        /// <summary>
        /// The private string property carries the DataMember, so the element keeps the name
        /// PeriodStartTime while the DateTime property itself stays off the wire.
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
    }
}

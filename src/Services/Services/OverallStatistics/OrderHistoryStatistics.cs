/*
 * Adds the grouping period's start and end to order statistics; both dates cross the wire as text
 * through the inherited conversion helpers.
 */
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.OverallStatistics
{
    /// <summary>
    /// Order statistics of one grouping period.
    /// </summary>
    [DataContract(Name = "OrderHistoryStatistics", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class OrderHistoryStatistics : OrderStatistics
    {
        protected OrderHistoryStatistics() : base() { }

        public DateTime PeriodStartTime { get; protected set; }

        /// <summary>
        /// Deserializing calls the setter, which parses the text back into PeriodStartTime; the
        /// element is still named PeriodStartTime because the DataMember is on the string property.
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

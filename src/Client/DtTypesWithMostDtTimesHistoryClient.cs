/*
 * Requests, per prodplace, the history of the downtime types with the most downtime time, as a
 * list of ProdplaceDtTypesHistoryDto. Ids and period come from the DataFilter. An optional
 * PeriodGrouping adds period type, start time and week start as query values.
 */
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Services.Services.DowntimeType;
using Zendador.Client.Auth;
using System;
using System.Collections.Generic;

namespace ZENDADOR.Client
{
    public class DtTypesWithMostDtTimesHistoryClient : ZENDADORClientBase<List<ProdplaceDtTypesHistoryDto>>
    {
        /// <summary>
        /// Null means no grouping values are sent.
        /// </summary>
        private readonly PeriodGrouping grouping;

        public DtTypesWithMostDtTimesHistoryClient(String baseUrl, DataFilter filter, PeriodGrouping grouping = null, Int32 maxAge = 0, IAuth auth = null)
            : base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", filter.ProdPlaceIds);
            Parameters.Add("period", filter.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
            this.grouping = grouping;
        }

        protected override String UriTemplate
        {
            get { return "/DTTypesWithMostDTTimesHistory_Get/{prodplaceIds}/{period}/{format}/{maxAge}"; }
        }

        protected override void AddQueryStringParameters()
        {
            base.AddQueryStringParameters();
            if (grouping != null)
            {
                // The period type is sent as its integer value.
                QueryString.Add("PeriodType", ((int)grouping.PeriodType).ToString());
                if (grouping.TimePartOfStart.HasValue)
                {
                    // Sent only when set, formatted with ZendadorDateTimeSerialization.DateFormat.
                    QueryString.Add("StartTime", grouping.TimePartOfStart.Value.ToString(ZendadorDateTimeSerialization.DateFormat));
                }
                if (grouping.StartOfWeek != null)
                {
                    // Week start is sent as its integer value, and only when present.
                    QueryString.Add("WeekStart", ((int)grouping.StartOfWeek.Value).ToString());
                }
            }
        }
    }
}

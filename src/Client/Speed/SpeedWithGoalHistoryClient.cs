/*
 * Requests speed-with-goal history from /SpeedWithGoalHistory_Get in JSON for the filter's places
 * and period. It can optionally group the history by period. Grouping settings go into the query
 * string after the base entries, and each one only when present.
 */
using System.Collections.Generic;
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Services.Services.Speed;
using Zendador.Client.Auth;

namespace ZENDADOR.Client.Speed
{
    public class SpeedWithGoalHistoryClient : ZENDADORClientBase<List<SpeedWithGoalHistoryDto>>
    {
        private PeriodGrouping grouping;

        public SpeedWithGoalHistoryClient(string baseUrl, DataFilter filter, PeriodGrouping grouping = null, int maxAge = 0, IAuth auth = null)
            : base(baseUrl, auth)
        {
            // filter must not be null; its place ids and its ToString form fill two route
            // parameters.
            Parameters.Add("prodplaceIds", filter.ProdPlaceIds);
            Parameters.Add("period", filter.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
            this.grouping = grouping;
        }

        protected override string UriTemplate
        {
            get { return "/SpeedWithGoalHistory_Get/{prodplaceIds}/{period}/{format}/{maxAge}"; }
        }

        protected override void AddQueryStringParameters()
        {
            base.AddQueryStringParameters();
            // Without a grouping, no key is sent. With a grouping, PeriodType is always sent, and
            // StartTime and WeekStart are sent only when they have values. StartTime is formatted
            // with ZendadorDateTimeSerialization.DateFormat, and the enums are sent as integers.
            if (grouping != null)
            {
                QueryString.Add("PeriodType", ((int)grouping.PeriodType).ToString());
                if (grouping.TimePartOfStart.HasValue)
                {
                    QueryString.Add("StartTime", grouping.TimePartOfStart.Value.ToString(ZendadorDateTimeSerialization.DateFormat));
                }

                if (grouping.StartOfWeek.HasValue)
                {
                    QueryString.Add("WeekStart", ((int)grouping.StartOfWeek.Value).ToString());
                }
            }
        }
    }
}

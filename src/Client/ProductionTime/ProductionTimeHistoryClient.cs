/*
 * Requests production-time history from /ProductionTimeHistory_Get in JSON for the filter's places
 * and period. It can optionally group the history by period. Grouping settings are added to the
 * query string only after the base entries, and each one only when present.
 */
using System.Collections.Generic;
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Services.Services.ProductionTime;
using Zendador.Client.Auth;

namespace ZENDADOR.Client.ProductionTime
{
    public class ProductionTimeHistoryClient: ZENDADORClientBase<List<ProductionTimeHistoryDto>>
    {
        private readonly PeriodGrouping grouping;

        public ProductionTimeHistoryClient(string baseUrl, DataFilter filter, PeriodGrouping grouping = null, int maxAge = 0, IAuth auth = null)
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
            get { return "/ProductionTimeHistory_Get/{prodplaceIds}/{period}/{format}/{maxAge}"; }
        }

        protected override void AddQueryStringParameters()
        {
            base.AddQueryStringParameters();
            PassGroupingOptionsIfSpecified();
        }

        /// <summary>
        /// Each key is checked on its own. Without a grouping, no key is sent. With a grouping,
        /// PeriodType is always sent, while StartTime and WeekStart are sent only when they have
        /// values. StartTime uses ZendadorDateTimeSerialization.DateFormat, and PeriodType and
        /// WeekStart are sent as enum integers.
        /// </summary>
        private void PassGroupingOptionsIfSpecified()
        {
            if (grouping != null)
            {
                QueryString.Add("PeriodType", ((int)grouping.PeriodType).ToString());
            }
            if (grouping != null && grouping.TimePartOfStart.HasValue)
            {
                QueryString.Add("StartTime", grouping.TimePartOfStart.Value.ToString(ZendadorDateTimeSerialization.DateFormat));
            }
            if (grouping != null && grouping.StartOfWeek.HasValue)
            {
                QueryString.Add("WeekStart", ((int)grouping.StartOfWeek.Value).ToString());
            }
        }
    }
}

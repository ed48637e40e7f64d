/*
 * Requests order history statistics split into periods. Each constructor fills the path
 * placeholders and sets two fields that AddQueryStringParameters later reads: the awaited-fields
 * string and a PeriodGrouping. The overloads differ only in how the grouping is supplied: as an
 * existing PeriodGrouping, or as a second-based grouping built from a count of seconds or a span.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENDADOR.Abstract;
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Services.Services.OverallStatistics;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    public class OrderHistoryStatisticsClient : ZENDADORClientBase<List<OrderHistoryStatistics>>
    {
        private readonly string fields;
        private readonly PeriodGrouping grouping;

        public OrderHistoryStatisticsClient(string baseUrl, DataFilter filter, PeriodGrouping grouing = null,
            IEnumerable<OrderStatisticsField> awaitedFields = null, int maxAge = 0, IAuth auth = null) : base(baseUrl, auth)
        {
            // Only this overload wraps the incoming filter and grouping in new instances before
            // reading them. The other DataFilter overloads read the filter they are given
            // directly.
            var actualFilter = new DataFilter(filter);
            this.grouping = new PeriodGrouping(grouing);

            Parameters.Add("prodplaceIds", actualFilter.ProdPlaceIds);
            Parameters.Add("period", actualFilter.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());

            fields = AwaitedFieldsToString(awaitedFields);
        }

        public OrderHistoryStatisticsClient(string baseUrl, string prodplaceIds, string period, int groupingPeriodSeconds,
            IEnumerable<OrderStatisticsField> awaitedFields = null, DateTime? startTimeOfFirstPeriod = null, int maxAge = 0, IAuth auth = null) : base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            // period is passed through unchanged. The ZENDADORPeriod overload reaches this
            // constructor with the period already converted to a string.
            Parameters.Add("period", period);
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());

            fields = AwaitedFieldsToString(awaitedFields);

            // Grouping is by PeriodType.Second, with groupingPeriodSeconds passed as the last
            // argument. A value of 3600, for example, asks for one-hour periods.
            // startTimeOfFirstPeriod may be null.
            grouping = new PeriodGrouping(PeriodType.Second, startTimeOfFirstPeriod, null, groupingPeriodSeconds);
        }

        public OrderHistoryStatisticsClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int groupingPeriodSeconds,
           IEnumerable<OrderStatisticsField> awaitedFields = null, DateTime? startTimeOfFirstPeriod = null, int maxAge = 0, IAuth auth = null)
            : this(baseUrl, prodplaceIds, period.ToString(), groupingPeriodSeconds, awaitedFields, startTimeOfFirstPeriod, maxAge, auth)
        {
        }

        public OrderHistoryStatisticsClient(string baseUrl, DataFilter filter, int groupingPeriodSeconds,
            IEnumerable<OrderStatisticsField> awaitedFields = null, DateTime? startTimeOfFirstPeriod = null, int maxAge = 0, IAuth auth = null) : base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", filter.ProdPlaceIds);
            Parameters.Add("period", filter.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());

            fields = AwaitedFieldsToString(awaitedFields);

            grouping = new PeriodGrouping(PeriodType.Second, startTimeOfFirstPeriod, null, groupingPeriodSeconds);
        }

        /// <summary>
        /// Fully qualified because this file imports both System and ZENDADOR.Abstract.Entities, where a
        /// bare TimeSpan would be ambiguous.
        /// </summary>
        public OrderHistoryStatisticsClient(string baseUrl, DataFilter filter, ZENDADOR.Abstract.Entities.TimeSpan groupingPeriod,
            IEnumerable<OrderStatisticsField> awaitedFields = null, DateTime? startTimeOfFirstPeriod = null, int maxAge = 0, IAuth auth = null) : base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", filter.ProdPlaceIds);
            Parameters.Add("period", filter.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());

            fields = AwaitedFieldsToString(awaitedFields);

            // The span is converted to whole seconds with an int cast before building the same
            // second-based grouping as the other overloads.
            grouping = new PeriodGrouping(PeriodType.Second, startTimeOfFirstPeriod, null, (int) groupingPeriod.TotalSeconds);
        }

        protected override string UriTemplate => @"/OrderHistoryStatistics_Get/{prodplaceIds}/{period}/{format}/{maxAge}";

        protected override void AddQueryStringParameters()
        {
            base.AddQueryStringParameters();

            // fields is added on every request and is never null, because AwaitedFieldsToString
            // always returns a string.
            QueryString.Add("fields", fields);

            // Every constructor assigns grouping a new instance, so its name-value pairs follow
            // the base parameters and the fields entry.
            if (grouping != null)
            {
                QueryString.Add(grouping.ToNameValueCollection());
            }
        }

        private string AwaitedFieldsToString(IEnumerable<OrderStatisticsField> awaitedFields)
        {
            // A null or empty sequence yields "all". Otherwise each field's ToString is joined
            // with commas, so two fields give "A,B". The sequence is enumerated twice, once by Any
            // and once by Select.
            return (awaitedFields == null || !awaitedFields.Any()) ? "all" : string.Join(",", awaitedFields.Select(x => x.ToString()));
        }
    }
}

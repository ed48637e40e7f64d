/*
 * Requests per-team order statistics for a set of production places over a period. All three
 * constructors fill the same four path parameters. The first takes a raw period string, the second
 * converts a ZENDADORPeriod with ToString and forwards to the first, and the third reads places
 * and period from a DataFilter. Each constructor also works out a fields string, which
 * AddQueryStringParameters appends to the query after the base parameters.
 */
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.OverallStatistics;
using Zendador.Client.Auth;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace ZENDADOR.Client
{
    public class OrderTeamStatisticsClient : ZENDADORClientBase<List<OrderTeamStatistics>>
    {
        /// <summary>
        /// A comma-separated list of the statistic fields to return, or "all". It is fixed at
        /// construction and read only when the query string is built.
        /// </summary>
        readonly string fields = null;
        /// <summary>
        /// Only the DataFilter constructor sets this; the string-based constructors leave it null.
        /// </summary>
        private DataFilter filter = null;
        public OrderTeamStatisticsClient(string baseUrl, string prodplaceIds, string period, int maxAge = 0,
            IEnumerable<OrderStatisticsField> awaitedFields = null,
            IAuth auth = null) :
            base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("period", period);
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
            fields = AwaitedFieldsToString(awaitedFields);
        }
        public OrderTeamStatisticsClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int maxAge = 0,
            IEnumerable<OrderStatisticsField> awaitedFields = null,
            IAuth auth = null)
            : this(baseUrl, prodplaceIds, period.ToString(), maxAge, awaitedFields, auth)
        { }

        /// <summary>
        /// In this overload the period segment comes from filter.ToString(), not from a period
        /// property. filter must not be null, because ProdPlaceIds is read from it directly.
        /// </summary>
        public OrderTeamStatisticsClient(string baseUrl, DataFilter filter, int maxAge = 0,
            IEnumerable<OrderStatisticsField> awaitedFields = null,
            IAuth auth = null)
             : base(baseUrl, auth)
        {
            this.filter = filter;
            Parameters.Add("prodplaceIds", filter.ProdPlaceIds);
            Parameters.Add("period", filter.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
            fields = AwaitedFieldsToString(awaitedFields);
        }
        protected override string UriTemplate
        {
            get
            {
                return "/OrderTeamStatistics_Get/{prodplaceIds}/{period}/{format}/{maxAge}";
            }
        }

        protected override void AddQueryStringParameters()
        {
            // The base parameters are added first, so fields is added alongside whatever the base
            // class puts in QueryString rather than replacing it.
            base.AddQueryStringParameters();
            QueryString.Add("fields", fields);
        }

        private string AwaitedFieldsToString(IEnumerable<OrderStatisticsField> awaitedFields)
        {
            // A null or an empty awaitedFields both give "all". Otherwise each field's ToString is
            // joined with commas, so two fields give "first,second".
            return (awaitedFields == null || !awaitedFields.Any()) ?
                "all" :
                 String.Join(",", awaitedFields.Select(field => field.ToString()));
        }
    }
}

/*
 * Requests scrap statistics for a set of production places over a period as a list of
 * ScrapStatisticsDTO. The string and ZENDADORPeriod constructors share one path, with the second
 * forwarding to the first. The DataFilter constructor fills the same four parameters directly,
 * taking the period from filter.ToString().
 */
using System.Collections.Generic;
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.ScrapType;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    public class ScrapStatisticsClient : ZENDADORClientBase<List<ScrapStatisticsDTO>>
    {
        /// <summary>
        /// maxAge has no default in any overload, so callers must always pass it.
        /// </summary>
        public ScrapStatisticsClient(string baseUrl, string prodplaceIds, string period, int maxAge, IAuth auth = null) :
            base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("period", period);
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }
        public ScrapStatisticsClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int maxAge, IAuth auth = null) :
            this(baseUrl, prodplaceIds, period.ToString(), maxAge, auth)
        {
        }

        /// <summary>
        /// The period segment comes from filter.ToString(), not from filter.Period as in
        /// PaceClient. filter must not be null, because ProdPlaceIds is read from it.
        /// </summary>
        public ScrapStatisticsClient(string baseUrl, DataFilter filter,
             int maxAge , IAuth auth = null) :
            base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", filter.ProdPlaceIds);
            Parameters.Add("period", filter.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }
        protected override string UriTemplate
        {
            get
            {
                return "/ScrapStatistics_Get/{prodplaceIds}/{period}/{format}/{maxAge}";
            }
        }
    }
}

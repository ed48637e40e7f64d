/*
 * Requests shift statistics for a set of production places over a period as a list of
 * ShiftStatisticsDto. The DataFilter constructor is the only public entry point. It forwards to
 * the protected string constructor, which fills the four path parameters.
 */
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.Shift;
using Zendador.Client.Auth;
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace ZENDADOR.Client
{
    public class ShiftStatisticsClient : ZENDADORClientBase<List<ShiftStatisticsDto>>
    {
        protected override string UriTemplate => "/ShiftStatistics_Get/{prodplaceIds}/{period}/{format}/{maxAge}";
        /// <summary>
        /// Protected, so outside callers must supply a DataFilter. The period is stored exactly as
        /// given.
        /// </summary>
        protected ShiftStatisticsClient(string baseUrl, string prodplaceIds, string period,  int maxAge, IAuth auth = null) :
             base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("period", period);
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }

        /// <summary>
        /// A new DataFilter is built from filter for each value. Its ProdPlaceIds and its
        /// ToString() become the place and period segments.
        /// </summary>
        public ShiftStatisticsClient(string baseUrl, DataFilter filter, int maxAge = 0, IAuth auth = null) :
            this(baseUrl, new DataFilter(filter).ProdPlaceIds, new DataFilter(filter).ToString(), maxAge, auth)
        {
        }
    }
}

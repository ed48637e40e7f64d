/*
 * Requests mean times per production place from /MeanTime_Get in JSON. Three constructors chain to
 * each other. The empty one passes an empty DataFilter, the DataFilter one derives the place ids
 * and period string, and the string one fills the route parameters. Each Parameters key matches a
 * placeholder name in UriTemplate.
 */
using System;
using System.Collections.Generic;
using ZENDADOR.Services.Services.MeanTime;
using Zendador.Client.Auth;

namespace ZENDADOR.Client.MeanTime
{
    public class MeanTimeClient:ZENDADORClientBase<List<MeanTimeDto>>
    {
        /// <summary>
        /// Set only by the single-argument constructor; the other constructors leave it null.
        /// </summary>
        private string baseUrl;

        protected override string UriTemplate
        {
            get { return "/MeanTime_Get/{prodplaceIds}/{period}/{format}/{maxAge}"; }
        }
        public MeanTimeClient(string baseUrl, string prodplaceIds, string period, int maxAge=0, IAuth auth=null)
            : base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            // period must be non-null, because ToString is called on it.
            Parameters.Add("period", period.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }

        public MeanTimeClient(string baseUrl, DataFilter filter, int maxAge = 0, IAuth auth = null)
            : this(baseUrl, new DataFilter(filter).ProdPlaceIds, new DataFilter(filter).ToString(), maxAge, auth)
        { }

        /// <summary>
        /// All places and the whole period, as an empty DataFilter gives them.
        /// </summary>
        public MeanTimeClient(string baseUrl) : this(baseUrl, new DataFilter())
        {
            this.baseUrl = baseUrl;
        }
    }
}

/*
 * Requests the current counter values for the given prodplace ids as a list of CounterValuesDTO.
 * The route takes no period, only ids, format and maxAge.
 */
using System;
using System.Collections.Generic;

using ZENDADOR.Services.Services.CounterValues;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    public class CounterValuesClient : ZENDADORClientBase<List<CounterValuesDTO>>
    {
        protected CounterValuesClient() { }

        /// <summary>
        /// maxAge defaults to 0 and auth to null, so only baseUrl and the ids are required.
        /// </summary>
        public CounterValuesClient(String baseUrl, String prodplaceIds, Int32 maxAge = 0, IAuth auth = null)
            : base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }

        protected override String UriTemplate
        {
            get { return "/CounterValues_Get/{prodplaceIds}/{format}/{maxAge}"; }
        }
    }
}

/*
 * Requests counts of downtime occasions for prodplace ids over a period, read as a list of
 * DowntimeOccasionCountDTO. The ZENDADORPeriod constructor turns the period into text and chains
 * to the string one, which fills the four route values.
 */
using System;
using System.Collections.Generic;
using ZENDADOR.Services.Services.DowntimeOccasion;
using ZENDADOR.Abstract;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    public class DTOCountClient : ZENDADORClientBase<List<DowntimeOccasionCountDTO>>
    {
        protected DTOCountClient() { }

        /// <summary>
        /// Unlike several sibling clients, maxAge has no default here, so callers must pass it.
        /// </summary>
        public DTOCountClient(String baseUrl, String prodplaceIds, String period, Int32 maxAge, IAuth auth = null)
            : base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("period", period.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString()); 
        }

        public DTOCountClient(String baseUrl, String prodplaceIds, ZENDADORPeriod period, Int32 maxAge, IAuth auth = null)
            : this(baseUrl, prodplaceIds, period.ToString(), maxAge, auth) { }

        protected override String UriTemplate
        {
            get { return "/DTOCount_Get/{prodplaceIds}/{period}/{format}/{maxAge}"; }
        }
    }
}

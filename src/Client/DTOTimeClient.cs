/*
 * Requests downtime occasion time data for prodplace ids over a period as a list of
 * DowntimeOccasionTimeDTO. The ZENDADORPeriod and DataFilter constructors turn their input into id
 * and period text and chain to the string constructor, which fills the route values.
 */
using System;
using System.Collections.Generic;

using ZENDADOR.Services.Services.DowntimeOccasion;
using ZENDADOR.Abstract;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    public class DTOTimeClient : ZENDADORClientBase<List<DowntimeOccasionTimeDTO>>
    {
        protected DTOTimeClient() { }

        public DTOTimeClient(String baseUrl, String prodplaceIds, String period, Int32 maxAge, IAuth auth = null)
            : base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("period", period.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }

        public DTOTimeClient(String baseUrl, String prodplaceIds, ZENDADORPeriod period, Int32 maxAge, IAuth auth = null)
            : this(baseUrl, prodplaceIds, period.ToString(), maxAge, auth) { }

		public DTOTimeClient(String baseUrl, DataFilter filter, Int32 maxAge = 0, IAuth auth = null)
			: this(baseUrl,filter.ProdPlaceIds,filter.ToString(),maxAge,auth) { }

        protected override String UriTemplate
        {
            get { return "/DTOTime_Get/{prodplaceIds}/{period}/{format}/{maxAge}"; }
        }
    }
}

/*
 * Requests change-over times for prodplace ids over a period as a list of ChangeOverTimeDTO. The
 * string constructor fills the route values. The ZENDADORPeriod and DataFilter overloads chain to
 * it, and the DataFilter one also stores the group flag that AddQueryStringParameters later turns
 * into a query value.
 */
using System;
using System.Collections.Generic;

using ZENDADOR.Services.Services.ChangeOver;
using ZENDADOR.Abstract;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    public class ChangeOverTimeClient : ZENDADORClientBase<List<ChangeOverTimeDTO>>
    {
        /// <summary>
        /// Set only by the DataFilter constructor. The other constructors leave it false, so their
        /// requests carry no group value.
        /// </summary>
        private readonly bool group;

        protected ChangeOverTimeClient() { }

        public ChangeOverTimeClient(String baseUrl, String prodplaceIds, String period, Int32 maxAge, IAuth auth = null)
            : base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("period", period);
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }

        public ChangeOverTimeClient(String baseUrl, String prodplaceIds, ZENDADORPeriod period, Int32 maxAge, IAuth auth = null)
            : this(baseUrl, prodplaceIds, period.ToString(), maxAge, auth) { }

		public ChangeOverTimeClient(String baseUrl, DataFilter filter, Int32 maxAge = 0, bool group = false, IAuth auth = null)
			: this(baseUrl, new DataFilter(filter).ProdPlaceIds, new DataFilter(filter).Period, maxAge, auth)
		{
			this.group = group;
		}

		protected override String UriTemplate
        {
            get { return "/ChangeOverTime_Get/{prodplaceIds}/{period}/{format}/{maxAge}"; }
        }

        /// <summary>
        /// Adds group=1 only when the flag is true. With false, the query string gets no group
        /// entry at all, rather than group=0.
        /// </summary>
        protected override void AddQueryStringParameters()
        {
            if (group)
            {
                QueryString.Add("group", "1");
            }
        }
    }
}

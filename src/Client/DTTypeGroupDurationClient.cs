/*
 * Requests downtime durations per type group for prodplace ids over a period, read as a list of
 * DTTypeGroupDurationDTO. The string constructor fills six route values and keeps the forEachGroup
 * flag. The ZENDADORPeriod and DataFilter overloads chain to it, and AddQueryStringParameters
 * appends the flag only when it is set.
 */
using System;
using System.Collections.Generic;

using ZENDADOR.Services.Services.DowntimeTypeGroup;
using ZENDADOR.Abstract;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    public class DTTypeGroupDurationClient : ZENDADORClientBase<List<DTTypeGroupDurationDTO>>
    {
        private readonly bool forEachGroup;

        protected DTTypeGroupDurationClient() { }

        public DTTypeGroupDurationClient(String baseUrl, String prodplaceIds, String period,
            String group_ids = "All", Boolean includeUncoded = false, Int32 maxAge = 0, bool forEachGroup = false, IAuth auth = null)
			: base(baseUrl, auth)
		{
			Parameters.Add("prodplaceIds", prodplaceIds);
			Parameters.Add("period", period);
            // group_ids defaults to "All", which is sent as that literal text when no groups are
            // named.
            Parameters.Add("group_ids", group_ids);
            // includeUncoded goes through an int before becoming text, so true and false give "1"
            // and "0".
            Parameters.Add("includeUncoded", (includeUncoded ? 1 : 0).ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
            this.forEachGroup = forEachGroup;
        }

        public DTTypeGroupDurationClient(String baseUrl, String prodplaceIds, ZENDADORPeriod period,
            String group_ids = "All", Boolean includeUncoded = false, Int32 maxAge = 0, bool forEachGroup = false, IAuth auth = null)
            : this(baseUrl, prodplaceIds, period.ToString(), group_ids, includeUncoded, maxAge, forEachGroup, auth) { }

		public DTTypeGroupDurationClient(string baseUrl, DataFilter filter, Int32 maxAge = 0, bool forEachGroup = false, IAuth auth = null)
			: this(baseUrl, new DataFilter(filter).ProdPlaceIds, new DataFilter(filter).ToString(), auth: auth, maxAge: maxAge, forEachGroup: forEachGroup) { }

		protected override String UriTemplate
        {
            get { return "/DTTypeGroupDuration_Get/{prodplaceIds}/{period}/{group_ids}/{includeUncoded}/{format}/{maxAge}"; }
        }

        /// <summary>
        /// Only true adds forEachGroup=1. False leaves the key off entirely.
        /// </summary>
        protected override void AddQueryStringParameters()
        {
            if (forEachGroup)
            {
                QueryString.Add("forEachGroup", "1");
            }
        }
    }
}

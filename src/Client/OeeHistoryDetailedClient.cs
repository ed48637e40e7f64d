/*
 * Builds requests for the detailed OEE history endpoint. The constructor fills the path
 * placeholders from a DataFilter and keeps an optional period grouping, which the query-string
 * step appends after whatever the base class adds.
 */
using System.Collections.Generic;
using ZENDADOR.Abstract;
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Services.Services.OEE;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    public class OeeHistoryDetailedClient : ZENDADORClientBase<List<OeeHistoryDetailedDto>>
    {
        private readonly PeriodGrouping grouping;

        public OeeHistoryDetailedClient(string baseUrl, DataFilter filter, PeriodGrouping grouping = null, int maxAge = 0, IAuth auth = null) : base(baseUrl, auth)
        {
            // filter is dereferenced at once, so it must not be null. Its ProdPlaceIds and its
            // string form fill {prodplaceIds} and {period}.
            Parameters.Add("prodplaceIds", filter.ProdPlaceIds);
            Parameters.Add("period", filter.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
            this.grouping = grouping;
        }

        protected override string UriTemplate => @"/OeeHistoryDetailed_Get/{prodplaceIds}/{period}/{format}/{maxAge}";

        protected override void AddQueryStringParameters()
        {
            base.AddQueryStringParameters();

            PassGroupingOptionsIfSpecified();
        }

        private void PassGroupingOptionsIfSpecified()
        {
            // A null grouping, the constructor default, adds nothing beyond the base query string.
            if (grouping != null)
            {
                QueryString.Add(grouping.ToNameValueCollection());
            }
        }
    }
}

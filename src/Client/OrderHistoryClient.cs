/*
 * Requests order history for the production areas and period described by a DataFilter.
 */
using System.Collections.Generic;
using ZENDADOR.Services.Services.OrderInfo;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    public class OrderHistoryClient : ZENDADORClientBase<List<OrderHistoryDto>>
    {
        public OrderHistoryClient() {}

        public OrderHistoryClient(string baseUrl, DataFilter filter, int maxAge = 0, IAuth auth = null) : base(baseUrl, auth)
        {
            // filter is dereferenced here, so it must not be null. maxAge 0, the default, is sent
            // as the literal "0".
            Parameters.Add("prodplaceIds", filter.ProdPlaceIds);
            Parameters.Add("period", filter.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }

        protected override string UriTemplate => @"/OrderHistory_Get/{prodplaceIds}/{period}/{format}/{maxAge}";
    }
}

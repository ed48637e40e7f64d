/*
 * Asks the server for planned order information and returns it as a list of OrderInfoDTO. The
 * public constructor fills Parameters with four values whose keys match the placeholders in
 * UriTemplate, and the base class sends the request.
 */
using System;
using System.Collections.Generic;
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.OrderInfo;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    public class OrderInfoPlannedClient : ZENDADORClientBase<List<OrderInfoDTO>>
    {
        protected OrderInfoPlannedClient() { }

        /// <summary>
        /// count and maxAge are stored as decimal strings, so count 10 with the default maxAge
        /// gives the segments "10" and "0". prodplaceIds is passed on exactly as given.
        /// </summary>
        public OrderInfoPlannedClient(string baseUrl, string prodplaceIds,int count, int maxAge = 0, IAuth auth = null) :
            base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("count", count.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }

        protected override string UriTemplate
        {
            get
            {
                return "/OrderInfoPlanned_Get/{prodplaceIds}/{count}/{format}/{maxAge}";
            }
        }
    }
}

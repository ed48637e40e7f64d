/*
 * Requests speed data for a set of production places over a period as a list of SpeedDTO. The
 * string constructor fills the four path parameters. The ZENDADORPeriod overload converts the
 * period with ToString, and the DataFilter overload reads places and period from the filter; both
 * forward to the string constructor.
 */
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.Speed;
using Zendador.Client.Auth;
using System.Collections.Generic;

namespace ZENDADOR.Client
{
    public class SpeedClient : ZENDADORClientBase<List<SpeedDTO>>
    {
        protected SpeedClient() { }
        public SpeedClient(string baseUrl, string prodplaceIds, string period, int lifeTime, IAuth auth = null) :
            base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("period", period.ToString());
            Parameters.Add("format", "JSON");
            // Like PaceClient, the last segment is lifeTime, not maxAge, and the key has to match
            // {lifeTime} in UriTemplate.
            Parameters.Add("lifeTime", lifeTime.ToString());
        }
        public SpeedClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int lifeTime, IAuth auth = null) :
            this(baseUrl, prodplaceIds, period.ToString(), lifeTime,  auth)
        {
        }
        /// <summary>
        /// filter must not be null. Only filter.ProdPlaceIds and filter.Period are used.
        /// </summary>
        public SpeedClient(string baseUrl, DataFilter filter,
            int lifeTime = 0, IAuth auth = null) :
            this(baseUrl, filter.ProdPlaceIds, filter.Period, lifeTime, auth)
        {
        }

        protected override string UriTemplate
        {
            get
            {
                return "/Speed_Get/{prodplaceIds}/{period}/{format}/{lifeTime}";
            }
        }

    }
}

/*
 * Requests the current speed from /SpeedCurrent_Get in JSON for the given places, averaged over
 * the given number of cycles. It has no period parameter.
 */
using System.Collections.Generic;
using ZENDADOR.Services.Services.Speed;
using Zendador.Client.Auth;

namespace ZENDADOR.Client.Speed
{
    public class SpeedCurrentClient : ZENDADORClientBase<List<SpeedCurrentDTO>>
    {
        /// <summary>
        /// Adds no route parameters.
        /// </summary>
        protected SpeedCurrentClient() { }

        public SpeedCurrentClient(string baseUrl, string prodplaceIds, int cycles, int maxAge, IAuth auth = null)
            : base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("format", "JSON");
            Parameters.Add("cycles", cycles.ToString());
            Parameters.Add("maxAge", maxAge.ToString());
        }

        public SpeedCurrentClient(string baseUrl, DataFilter filter, int cycles, int maxAge = 0, IAuth auth = null)
            : this(baseUrl, filter.ProdPlaceIds, cycles, maxAge, auth)
        { }

        protected override string UriTemplate
        {
            get { return "/SpeedCurrent_Get/{prodplaceIds}/{cycles}/{format}/{maxAge}"; }
        }
    }
}

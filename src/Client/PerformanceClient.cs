/*
 * Requests performance figures for a set of production places over a period as a list of
 * PerformanceDTO. The string constructor fills the four path parameters, and the ZENDADORPeriod
 * overload forwards to it with the period's ToString.
 */
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.Performance;
using Zendador.Client.Auth;
using System.Collections.Generic;

namespace ZENDADOR.Client
{
    public class PerformanceClient : ZENDADORClientBase<List<PerformanceDTO>>
    {
        protected PerformanceClient() { }

        /// <summary>
        /// maxAge defaults to 0 in both public overloads. The period string is passed on unchanged.
        /// </summary>
        public PerformanceClient(string baseUrl, string prodplaceIds, string period, int maxAge = 0, IAuth auth = null) :
            base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("period", period.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }
        public PerformanceClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int maxAge = 0, IAuth auth = null) :
            this(baseUrl, prodplaceIds, period.ToString(), maxAge, auth)
        {
        }
        protected override string UriTemplate
        {
            get
            {
                return "/Performance_Get/{prodplaceIds}/{period}/{format}/{maxAge}";
            }
        }
    }
}

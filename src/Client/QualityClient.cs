/*
 * Requests quality figures for a set of production places over a period as a list of QualityDTO.
 * The string constructor fills the four placeholders named in UriTemplate, and the ZENDADORPeriod
 * overload forwards to it with the period's ToString.
 */
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.Quality;
using Zendador.Client.Auth;
using System.Collections.Generic;

namespace ZENDADOR.Client
{
    public class QualityClient : ZENDADORClientBase<List<QualityDTO>>
    {
        protected QualityClient() { }

        /// <summary>
        /// maxAge defaults to 0 in both public overloads, so it is sent as "0" unless the caller
        /// sets it.
        /// </summary>
        public QualityClient(string baseUrl, string prodplaceIds, string period, int maxAge = 0, IAuth auth = null) :
            base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("period", period.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }
        public QualityClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int maxAge = 0, IAuth auth = null) :
            this(baseUrl, prodplaceIds, period.ToString(), maxAge, auth)
        {
        }
        protected override string UriTemplate
        {
            get
            {
                return "/Quality_Get/{prodplaceIds}/{period}/{format}/{maxAge}";
            }
        }
    }
}

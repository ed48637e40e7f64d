/*
 * Requests production progress for a set of production places over a period as a list of
 * ProductionProgressDTO. The string constructor fills the four path parameters, and the
 * ZENDADORPeriod overload forwards to it with the period's ToString.
 */
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.ProductionProgress;
using Zendador.Client.Auth;
using System.Collections.Generic;

namespace ZENDADOR.Client
{
    public class ProductionProgressClient : ZENDADORClientBase<List<ProductionProgressDTO>>
    {
        protected ProductionProgressClient() { }

        /// <summary>
        /// maxAge is required here, with no default, unlike PerformanceClient and QualityClient.
        /// The period is stored unchanged.
        /// </summary>
        public ProductionProgressClient(string baseUrl, string prodplaceIds, string period, int maxAge, IAuth auth = null) :
            base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("period", period.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }
        public ProductionProgressClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int maxAge, IAuth auth = null) :
            this(baseUrl, prodplaceIds, period.ToString(), maxAge, auth)
        {
        }
        protected override string UriTemplate
        {
            get
            {
                return "/ProductionProgress_Get/{prodplaceIds}/{period}/{format}/{maxAge}";
            }
        }


    }
}

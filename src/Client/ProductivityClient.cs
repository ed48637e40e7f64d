/*
 * Requests productivity for the given production places as a list of ProductivityDTO. The string
 * constructor fills place ids, format and lifeTime, and the DataFilter overload forwards
 * filter.ProdPlaceIds to it.
 */
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.Productivity;
using Zendador.Client.Auth;
using System.Collections.Generic;

namespace ZENDADOR.Client
{
    public class ProductivityClient : ZENDADORClientBase<List<ProductivityDTO>>
    {
        protected ProductivityClient() { }

        public ProductivityClient(string baseUrl, string prodplaceIds, int lifeTime, IAuth auth = null):
            base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("format", "JSON");
            Parameters.Add("lifeTime", lifeTime.ToString());
        }
        /// <summary>
        /// Only ProdPlaceIds is read from filter. Its period is not sent, because the template has
        /// no period segment. filter must not be null.
        /// </summary>
        public ProductivityClient(string baseUrl, DataFilter filter,
            int lifeTime = 0, IAuth auth = null):
            this(baseUrl, filter.ProdPlaceIds, lifeTime,auth)
        {
        }
        protected override string UriTemplate
        {
            get
            {
                return "/Productivity_Get/{prodplaceIds}/{format}/{lifeTime}";
            }
        }
    }
}

/*
 * Requests a list of product changeover statistics through the ProductChangeover_Get path, whose
 * filter, format and maxAge placeholders match the parameter keys added in the constructor.
 */
using ZENDADOR.Services.Services.Articles;
using System.Collections.Generic;

namespace ZENDADOR.Client.Article
{
    using ZENDADOR.Client.AccumulatedValues;
    using Zendador.Client.Auth;
    public class ProductChangeoverClient : ZENDADORClientBase<List<ProductChangeoverStatistics>>
    {
        /// <summary>
        /// Adds no parameters at all.
        /// </summary>
        protected ProductChangeoverClient() { }
        public ProductChangeoverClient(string baseUrl, DataFilter filter = null, int maxAge = 0, IAuth auth = null)
            : base(baseUrl, auth)
        {
            // The filter, null by default, is passed through the DataFilter constructor before
            // being turned into text, whereas the division clients call ToString on their filter
            // directly.
            Parameters.Add("filter", new DataFilter(filter).ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }

        protected override string UriTemplate
        {
            get => "/ProductChangeover_Get/{filter}/{format}/{maxAge}";
        }
    }
}

/*
 * Requests maintenance-management production time from /MMProdTime_Get in JSON for the given
 * places, period and time unit. Each Parameters key matches a placeholder name in UriTemplate,
 * even though they are added in a different order than the template lists them.
 */
using System.Collections.Generic;
using Zendador.Client.Auth;
using ZENDADOR.Services.Services.MaintenanceManagement;

namespace ZENDADOR.Client.ProductionTime
{
    public class MMProdTimeClient : ZENDADORClientBase<List<MMProdTimeDTO>>
    {

        /// <summary>
        /// Adds no route parameters.
        /// </summary>
        protected MMProdTimeClient()
        { }

        public MMProdTimeClient(string baseUrl, string prodplaceIds, string period, int timeunit, int maxAge, IAuth auth = null)
            : base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("format", "JSON");
            // period must be non-null, because ToString is called on it.
            Parameters.Add("period", period.ToString());
            Parameters.Add("timeunit", timeunit.ToString());
            Parameters.Add("maxAge", maxAge.ToString());
        }

        public MMProdTimeClient(string baseUrl, DataFilter filter, int timeunit, int maxAge = 0, IAuth auth = null)
            : this(baseUrl, filter.ProdPlaceIds, filter.Period, timeunit, maxAge, auth)
        { }

        protected override string UriTemplate
        {
            get { return "/MMProdTime_Get/{prodplaceIds}/{period}/{timeunit}/{format}/{maxAge}"; }
        }
    }
}

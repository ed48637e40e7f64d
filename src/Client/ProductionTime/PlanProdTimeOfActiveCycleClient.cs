/*
 * Requests planned production time of the active cycle from /PlanProdTimeOfActiveCycle_Get in
 * JSON, with no period parameter.
 */
using System.Collections.Generic;
using ZENDADOR.Services.Services.ProductionTime;
using Zendador.Client.Auth;

namespace ZENDADOR.Client.ProductionTime
{
    public class PlanProdTimeOfActiveCycleClient: ZENDADORClientBase<List<PlanProdTimeOfActiveCycle>>
    {
        public PlanProdTimeOfActiveCycleClient(string baseUrl, string prodplaceIds = null, int maxAge = 0, IAuth auth = null)
            : base(baseUrl, auth)
        {
            // A null place list is sent as 0.
            Parameters.Add("prodplaceIds", prodplaceIds ?? "0");
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }

        protected override string UriTemplate
        {
            get { return "/PlanProdTimeOfActiveCycle_Get/{prodplaceIds}/{format}/{maxAge}"; }
        }
    }
}

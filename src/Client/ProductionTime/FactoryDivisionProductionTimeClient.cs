/*
 * Requests real production time grouped by factory division from /ProductionTimeReal_Get into
 * FactoryDivisionProdutionTime objects. prodplaceIds is always 0, and after the base query entries
 * group=1 and the division's integer value are added as grouptype. filter must not be null.
 */
using System.Collections.Generic;
using ZENDADOR.Abstract.Entities;

namespace ZENDADOR.Client.ProductionTime
{
    public class FactoryDivisionProductionTimeClient : ZENDADORClientBase<List<FactoryDivisionProdutionTime>>
    {
        private readonly FactoryDivision division;

        /// <summary>
        /// The division defaults to OperatorStation; this client has no auth argument.
        /// </summary>
        public FactoryDivisionProductionTimeClient(string baseUrl, DataFilter filter, FactoryDivision division = FactoryDivision.OperatorStation, int maxAge = 0)
            : base(baseUrl)
        {
            Parameters.Add("prodplaceIds", "0");
            Parameters.Add("period", filter.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
            this.division = division;
        }

        protected override string UriTemplate
        {
            get { return "/ProductionTimeReal_Get/{prodplaceIds}/{period}/{format}/{maxAge}"; }
        }

        protected override void AddQueryStringParameters()
        {
            base.AddQueryStringParameters();
            QueryString.Add("group", "1");
            QueryString.Add("grouptype", ((int) division).ToString());
        }
    }
}

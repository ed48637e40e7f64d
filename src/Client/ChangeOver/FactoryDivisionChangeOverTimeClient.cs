/*
 * Requests changeover times grouped by factory division through ChangeOverTime_Get, with prodplace
 * id 0 in the path and group=1 plus the division's numeric value as grouptype in the query.
 */
using System.Collections.Generic;

namespace ZENDADOR.Client.ChangeOver
{
    using ZENDADOR.Abstract.Entities;
    using ZENDADOR.Client.Amount;

    public class FactoryDivisionChangeOverTimeClient : ZENDADORClientBase<List<FactoryDivisionChangeOverTime>>
    {
        private readonly FactoryDivision division;

        /// <summary>
        /// Unlike the amount clients, no IAuth is accepted and the base gets only baseUrl; a null
        /// filter throws at filter.ToString().
        /// </summary>
        public FactoryDivisionChangeOverTimeClient(string baseUrl, DataFilter filter, FactoryDivision division = FactoryDivision.OperatorStation, int maxAge = 0) : base (baseUrl)
        {
            Parameters.Add("prodplaceIds", "0");
            Parameters.Add("period", filter.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
            this.division = division;
        }
        protected override string UriTemplate
        {
            get => "/ChangeOverTime_Get/{prodplaceIds}/{period}/{format}/{maxAge}";
        }

        protected override void AddQueryStringParameters()
        {
            base.AddQueryStringParameters();

            QueryString.Add("group", "1");
            QueryString.Add("grouptype", ((int)division).ToString());
        }
    }
}

/*
 * Requests factory-division connections from /FactoryDivisionConnections_Get for the filter's
 * period. The request asks the server to group the results by the chosen division type. Route
 * values are set in the constructor, and the grouping flags are added when the query string is
 * built.
 */
using System.Collections.Generic;
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Services.Services.FactoryStructure;
using Zendador.Client.Auth;

namespace ZENDADOR.Client.FactoryStructure
{
    public class FactoryDivisionConnectionsClient : ZENDADORClientBase<List<FactoryDivisionConnections>>
    {
        /// <summary>
        /// Defaults to ProdPlace when the caller names no division.
        /// </summary>
        private FactoryDivision division;
        protected FactoryDivisionConnectionsClient() { }

        public FactoryDivisionConnectionsClient(string baseUrl, DataFilter filter, FactoryDivision division = FactoryDivision.ProdPlace, int maxAge = 0, IAuth auth = null)
            : base(baseUrl, auth)
        {
            // The filter is formatted through a new DataFilter built from it.
            Parameters.Add("period", new DataFilter(filter).ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
            this.division = division;
        }

        protected override string UriTemplate
        {
            get { return "/FactoryDivisionConnections_Get/{period}/{format}/{maxAge}"; }
        }

        protected override void AddQueryStringParameters()
        {
            // The base entries are added first, then group=1 and the division as its integer
            // value.
            base.AddQueryStringParameters();
            QueryString.Add("group", "1");
            QueryString.Add("grouptype", ((int)division).ToString());
        }
    }
}

/*
 * Requests speed with goal grouped by factory division from /SpeedWithGoal_Get into
 * FactoryDivisionSpeedWithGoal objects. prodplaceIds is always 0, and after the base entries the
 * query string carries group=1 and the division's integer value as grouptype.
 */
using System.Collections.Generic;
using ZENDADOR.Abstract.Entities;

namespace ZENDADOR.Client.Speed
{
    public class FactoryDivisionSpeedWithGoalClient : ZENDADORClientBase<List<FactoryDivisionSpeedWithGoal>>
    {
        private readonly FactoryDivision division;

        /// <summary>
        /// filter must not be null. The division defaults to OperatorStation, and no auth is
        /// passed.
        /// </summary>
        public FactoryDivisionSpeedWithGoalClient(string baseUrl, DataFilter filter, FactoryDivision division = FactoryDivision.OperatorStation, int maxAge = 0)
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
            get { return "/SpeedWithGoal_Get/{prodplaceIds}/{period}/{format}/{maxAge}"; }
        }

        protected override void AddQueryStringParameters()
        {
            base.AddQueryStringParameters();
            QueryString.Add("group", "1");
            QueryString.Add("grouptype", ((int)division).ToString());
        }
    }
}

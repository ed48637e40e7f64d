/*
 * Fetches OEE-with-goal amounts grouped by factory division: the path always uses prodplace id 0
 * with the filter's text as the period, and the query string adds group=1 plus the division as
 * grouptype.
 */
using System.Collections.Generic;

namespace ZENDADOR.Client.Amount
{
    using ZENDADOR.Abstract.Entities;
    using Zendador.Client.Auth;
    public class FactoryDivisionAmountOeeWithGoalClient : ZENDADORClientBase<List<FactoryDivisionAmountOeeWithGoal>>
    {
        private readonly FactoryDivision division;

        public FactoryDivisionAmountOeeWithGoalClient(string baseUrl, DataFilter filter, FactoryDivision division = FactoryDivision.OperatorStation, int maxAge = 0, IAuth auth = null) : base (baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", "0");
            // filter is dereferenced directly, so a null filter throws NullReferenceException at
            // this call.
            Parameters.Add("period", filter.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
            this.division = division;
        }
        protected override string UriTemplate
        {
            get => "/AmountOeeWithGoal_Get/{prodplaceIds}/{period}/{format}/{maxAge}";
        }

        protected override void AddQueryStringParameters()
        {
            base.AddQueryStringParameters();

            QueryString.Add("group", "1");
            // The enum is cast to int first, so grouptype carries the division's number rather
            // than its name.
            QueryString.Add("grouptype", ((int)division).ToString());
        }
    }
}

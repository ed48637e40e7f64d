/*
 * Requests pace together with its goal for a set of production places over a period, returned as a
 * list of PaceWithGoalDTO. The string constructor fills the four parameters named in UriTemplate.
 * The ZENDADORPeriod and DataFilter overloads forward to it after converting the period or reading
 * it from the filter.
 */
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.Pace;
using Zendador.Client.Auth;
using System.Collections.Generic;

namespace ZENDADOR.Client
{
    public class PaceWithGoalClient : ZENDADORClientBase<List<PaceWithGoalDTO>>
    {
        protected PaceWithGoalClient() { }
        public PaceWithGoalClient(string baseUrl, string prodplaceIds, string period, int maxAge, IAuth auth = null) :
            base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("period", period.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }
        public PaceWithGoalClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int maxAge, IAuth auth = null) :
            this(baseUrl, prodplaceIds, period.ToString(), maxAge, auth)
        {
        }
        /// <summary>
        /// filter must not be null. The period segment uses filter.Period, and maxAge defaults to 0
        /// only in this overload.
        /// </summary>
        public PaceWithGoalClient(string baseUrl, DataFilter filter,
            int maxAge = 0, IAuth auth = null) :
            this(baseUrl, filter.ProdPlaceIds, filter.Period, maxAge, auth)
        {
        }
        protected override string UriTemplate
        {
            get
            {
                return "/PaceWithGoal_Get/{prodplaceIds}/{period}/{format}/{maxAge}";
            }
        }
    }
}

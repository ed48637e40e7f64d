/*
 * Requests pace goals for a set of production places over a period and returns them as a list of
 * PaceGoalDTO. Only the string constructor writes Parameters, and the other two constructors
 * forward to it. The ZENDADORPeriod overload converts the period with ToString, and the DataFilter
 * overload passes filter.ProdPlaceIds and filter.Period.
 */
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.Pace;
using ZENDADOR.Services.Services.PaceGoal;
using Zendador.Client.Auth;
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace ZENDADOR.Client
{
    public class PaceGoalClient : ZENDADORClientBase<List<PaceGoalDTO>>
    {
        protected PaceGoalClient() { }
        /// <summary>
        /// maxAge has no default in this overload, so callers must pass it. The period is stored
        /// exactly as given.
        /// </summary>
        public PaceGoalClient(string baseUrl, string prodplaceIds, string period, int maxAge, IAuth auth = null) :
            base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("period", period.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }
        public PaceGoalClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int maxAge, IAuth auth = null) :
            this(baseUrl, prodplaceIds, period.ToString(), maxAge, auth)
        {
        }
        /// <summary>
        /// filter must not be null. Only ProdPlaceIds and Period are taken from it.
        /// </summary>
        public PaceGoalClient(string baseUrl, DataFilter filter,
            int maxAge = 0, IAuth auth = null) :
            this(baseUrl, filter.ProdPlaceIds, filter.Period, maxAge, auth)
        {
        }
        protected override string UriTemplate
        {
            get
            {
                return "/PaceGoal_Get/{prodplaceIds}/{period}/{format}/{maxAge}";
            }
        }
    }
}

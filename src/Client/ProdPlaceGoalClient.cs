/*
 * Requests goals for the given production places as a list of ProdPlaceGoalDTO. The constructor
 * fills the place ids, the format and lifeTime, matching the three placeholders in UriTemplate. No
 * period is involved.
 */
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.ProdPlaceGoal;
using Zendador.Client.Auth;
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace ZENDADOR.Client
{
    public class ProdPlaceGoalClient : ZENDADORClientBase<List<ProdPlaceGoalDTO>>
    {
        protected ProdPlaceGoalClient() { }

        /// <summary>
        /// prodplaceIds is passed on exactly as given, and lifeTime defaults to 0.
        /// </summary>
        public ProdPlaceGoalClient(string baseUrl, string prodplaceIds, int lifeTime = 0, IAuth auth = null) :
            base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("format", "JSON");
            Parameters.Add("lifeTime", lifeTime.ToString());
        }

        protected override string UriTemplate
        {
            get
            {
                return "/ProdPlaceGoal_Get/{prodplaceIds}/{format}/{lifeTime}";
            }
        }
    }
}

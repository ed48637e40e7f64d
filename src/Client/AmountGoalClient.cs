/*
 * Requests amounts together with effective time for production places from the AmountGoal_Get
 * endpoint and returns the list as the server sends it. The three constructors differ only in how
 * the period is given, and all reach the first one, which adds the four Parameters named in
 * UriTemplate with format fixed to JSON.
 */
using System;
using System.Collections.Generic;
using ZENDADOR.Client.Extensions;
using ZENDADOR.Services.Services.Amount;
using ZENDADOR.Services.Services.AmountGoal;
using ZENDADOR.Abstract;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    /// <summary>
    /// Get Amount and EffectiveTime for production places. Parameters: ProductionPlacesId and Period and Format. Return list
    /// </summary>
	public class AmountGoalClient :  ZENDADORClientBase<List<AmountGoalDTO>>
    {
		protected AmountGoalClient()
        {
        }
		
		public AmountGoalClient(string baseUrl, string prodplaceIds, string period, int maxAge, IAuth auth = null) : base(baseUrl, auth)
		{
			this.Parameters.Add("prodplaceIds", prodplaceIds);
			this.Parameters.Add("period", period.ToString());
			this.Parameters.Add("format", "JSON");
			this.Parameters.Add("maxAge", maxAge.ToString());
        }

		public AmountGoalClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int maxAge, IAuth auth = null) : this(baseUrl, prodplaceIds, period.ToString(), maxAge, auth) 
		{}

		/// <summary>
		/// The filter's ToString result goes into the period segment, and ProdPlaceIds supplies "0"
		/// when the filter has no production places.
		/// </summary>
		public AmountGoalClient(string baseUrl, DataFilter filter, int maxAge = 0, IAuth auth = null) : this(baseUrl, filter.ProdPlaceIds, filter.ToString(), maxAge, auth)
		{}
		
        protected override string UriTemplate => "/AmountGoal_Get/{prodplaceIds}/{period}/{format}/{maxAge}";
    }
}

using System;
using System.Collections.Generic;
using ZENDADOR.Client.Extensions;
using ZENDADOR.Services.Services.Amount;
using ZENDADOR.Abstract;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    /// <summary>
    /// Get OEE amount with goal for production places. Parameters: ProductionPlacesId and Period and Format. Return list of amounts by productionPlaceId, Period, Goal
    /// </summary>
	public class AmountOEEWithGoalClient :  ZENDADORClientBase<List<AmountOEEWithGoalDTO>>
    {
		protected AmountOEEWithGoalClient()
        {
        }
		
		public AmountOEEWithGoalClient(string baseUrl, string prodplaceIds, string period, int maxAge, IAuth auth = null) : base(baseUrl, auth)
		{
			this.Parameters.Add("prodplaceIds", prodplaceIds);
			// Throws on a null period.
			this.Parameters.Add("period", period.ToString());
			this.Parameters.Add("format", "JSON");
			this.Parameters.Add("maxAge", maxAge.ToString());
        }

		public AmountOEEWithGoalClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int maxAge, IAuth auth = null) : this(baseUrl, prodplaceIds, period.ToString(), maxAge, auth) 
		{}

		
        protected override string UriTemplate => "/AmountOEEWithGoal_Get/{prodplaceIds}/{period}/{format}/{maxAge}";
    }
}

/*
 * Requests amount history records for production places from the AmountHistory_Get endpoint. The
 * constructor fills one Parameters entry per UriTemplate segment, adding a grouping interval in
 * seconds and a result cap to the usual ids, period, format and maxAge. The enum overload only
 * converts the period to its string form before chaining.
 */
using System;
using System.Collections.Generic;
using ZENDADOR.Client.Extensions;
using ZENDADOR.Services.Services.ProductionHistory;
using ZENDADOR.Abstract;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    /// <summary>
    /// Get amount history. Parameters: ProductionPlacesId and Period and Format. Return list of amounts by productionPlaceId and Period
    /// </summary>
	public class AmountHistoryClient :  ZENDADORClientBase<List<AmountHistoryRecordDTO>>
    {
		protected AmountHistoryClient()
        {
        }
		
		public AmountHistoryClient(string baseUrl, string prodplaceIds, string period, int groupingPeriodSeconds, int maxResultCount, int maxAge, IAuth auth = null) : base(baseUrl, auth)
		{
			this.Parameters.Add("prodplaceIds", prodplaceIds);
			this.Parameters.Add("period", period.ToString());
			// Both integers go into the URI as decimal text, so a grouping of 3600 becomes the
			// segment 3600.
			this.Parameters.Add("groupingPeriodSeconds", groupingPeriodSeconds.ToString());
			this.Parameters.Add("maxResultCount", maxResultCount.ToString());
			this.Parameters.Add("format", "JSON");
			this.Parameters.Add("maxAge", maxAge.ToString());
        }

		public AmountHistoryClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int groupingPeriodSeconds, int maxResultCount, int maxAge, IAuth auth = null) : this(baseUrl, prodplaceIds, period.ToString(), groupingPeriodSeconds, maxResultCount, maxAge, auth) 
		{}

		
        protected override string UriTemplate => "/AmountHistory_Get/{prodplaceIds}/{period}/{groupingPeriodSeconds}/{maxResultCount}/{format}/{maxAge}";
    }
}

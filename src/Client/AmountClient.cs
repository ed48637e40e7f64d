/*
 * Requests production amounts for a set of production places and a period from the Amount_Get
 * endpoint. Each constructor chains to the string-period one, which fills the four UriTemplate
 * segments through Parameters, so every instance carries the same keys. When group is set, Get
 * adds group=1 to the query string and folds the returned list into one summed record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENDADOR.Client.Extensions;
using ZENDADOR.Services.Services.Amount;
using ZENDADOR.Abstract;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    /// <summary>
    /// Get amount for production places. Parameters: ProductionPlacesId and Period and Format. Return list of amounts by productionPlaceId and Period
    /// </summary>
    public class AmountClient :  ZENDADORClientBase<List<AmountDTO>>
    {
		/// <summary>
		/// Fixed in the constructor and read by both Get and AddQueryStringParameters, so the query
		/// flag and the client-side summing always agree.
		/// </summary>
		private readonly bool group;

		protected AmountClient()
        {
        }
		
		public AmountClient(string baseUrl, string prodplaceIds, string period, int maxAge, bool group = false, IAuth auth = null) : base(baseUrl, auth)
		{
			this.Parameters.Add("prodplaceIds", prodplaceIds);
			this.Parameters.Add("period", period);
			this.Parameters.Add("format", "JSON");
			this.Parameters.Add("maxAge", maxAge.ToString());
			this.group = group;
        }

		public AmountClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int maxAge, bool group = false, IAuth auth = null) : this(baseUrl, prodplaceIds, period.ToString(), maxAge, group, auth) 
		{}

		/// <summary>
		/// The whole filter string, for example Cross|Period=All%26Prodplaces=3, fills the period
		/// segment, while ProdPlaceIds yields "0" when the filter has no production places.
		/// </summary>
		public AmountClient(string baseUrl, DataFilter filter, int maxAge = 0, bool group = false, IAuth auth = null) : this(baseUrl, filter.ProdPlaceIds, filter.ToString(), maxAge, group, auth)
		{}
		
        protected override string UriTemplate => "/Amount_Get/{prodplaceIds}/{period}/{format}/{maxAge}";

	    public override ServiceResponse<List<AmountDTO>> Get()
	    {
		    var response = base.Get();
		    if (!group)
		        return response;


		    // data stays null on a failed response or null data, so the Add below is skipped and
		    // the caller gets null data with the original ResponseInfo.
		    var data = response != null && response.ResponseInfo.IsSuccess && response.Data != null
		        ? new List<AmountDTO>()
		        : null;

		    // Each amount field is summed over all records, so records with TotalProducedAmount 10
		    // and 5 give 15. The id is 0, the four descriptive arguments are null, and Units comes
		    // from the first record, or null for an empty list.
		    data?.Add(new AmountDTO(
		        0,
		        null,
		        null,
                null,
		        null,
		        response.Data.Sum(x => x.TotalProducedAmount),
		        response.Data.Sum(x => x.ApprovedAmount),
		        response.Data.Sum(x => x.ScrappedAmount), 
		        response.Data.Sum(x => x.StartedAmount),
		        response.Data.Sum(x => x.ProducedAmount),
		        response.Data.Count > 0 ? response.Data.First().Units : null));
		    return new ServiceResponse<List<AmountDTO>>(data, response?.ResponseInfo);
	    }

	    protected override void AddQueryStringParameters()
        {
			if(group)
			{
				QueryString.Add("group", "1");
			}
        }
    }
}

/*
 * Requests OEE amounts for production places from the AmountOEE_Get endpoint, using the same
 * constructor chain as the other amount clients but defaulting maxAge to 0. With group set, it
 * adds group=1 to the query string and then sums the returned records into one AmountOEEDTO
 * carrying total produced, approved and scrapped amounts plus units.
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
    /// Get OEE amount for production places. Parameters: ProductionPlacesId and Period and Format. Return list of amounts by productionPlaceId and Period
    /// </summary>
	public class AmountOEEClient :  ZENDADORClientBase<List<AmountOEEDTO>>
    {
		/// <summary>
		/// Read by Get and AddQueryStringParameters, which must agree, so it is fixed at
		/// construction.
		/// </summary>
		private readonly bool group;

		protected AmountOEEClient()
        {
        }
		
		public AmountOEEClient(string baseUrl, string prodplaceIds, string period, int maxAge = 0, bool group = false, IAuth auth = null) : base(baseUrl, auth)
		{
			this.Parameters.Add("prodplaceIds", prodplaceIds);
			this.Parameters.Add("period", period);
			this.Parameters.Add("format", "JSON");
			this.Parameters.Add("maxAge", maxAge.ToString());
			this.group = group;
        }

		public AmountOEEClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int maxAge = 0, bool group = false, IAuth auth = null) : this(baseUrl, prodplaceIds, period.ToString(), maxAge, group, auth) 
		{}

		public AmountOEEClient(string baseUrl, DataFilter filter, int maxAge = 0, bool group = false, IAuth auth = null) : this(baseUrl, filter.ProdPlaceIds, filter.ToString(), maxAge, group, auth)
		{}
		
        protected override string UriTemplate => "/AmountOEE_Get/{prodplaceIds}/{period}/{format}/{maxAge}";

	    public override ServiceResponse<List<AmountOEEDTO>> Get()
	    {
		    var response = base.Get();
		    if (!group)
		        return response;


		    // On a failed response or null data, data remains null and the returned
		    // ServiceResponse carries null data with the original ResponseInfo.
		    var data = response != null && response.ResponseInfo.IsSuccess && response.Data != null
		        ? new List<AmountOEEDTO>()
		        : null;

		    // Three amounts are summed across records, so ApprovedAmount values 4 and 6 give 10.
		    // Units is taken from the first record, or null when the list is empty.
		    data?.Add(new AmountOEEDTO(
		        0,
		        null,
		        null,
                null,
		        null,
		        response.Data.Sum(x => x.TotalProducedAmount),
				response.Data.Sum(x => x.ApprovedAmount),
				response.Data.Sum(x => x.ScrappedAmount), 
		        response.Data.Count > 0 ? response.Data.First().Units : null));
		    return new ServiceResponse<List<AmountOEEDTO>>(data, response?.ResponseInfo);
	    }

	    protected override void AddQueryStringParameters()
	    {
	        if (group)
	        {
	            QueryString.Add("group", "1");
	        }
	    }
    }
}

/*
 * Requests a list of downtime occasions from the MostDTOs endpoint for the given product places
 * and period, with n, format and lifeTime in the path; the ZENDADORPeriod overload passes its
 * string form.
 */
using System.Collections.Generic;
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.DowntimeOccasion;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    public class MostDTOsClient : ZENDADORClientBase<List<DowntimeOccasionDTO>>
    {
		protected MostDTOsClient()
		{
		}

		public MostDTOsClient(string baseUrl, string prodplaceIds, string period, int n, int lifeTime, IAuth auth = null) :
			base(baseUrl, auth)
		{
			Parameters.Add("prodplaceIds", prodplaceIds);
			Parameters.Add("period", period.ToString());
			Parameters.Add("n", n.ToString());
			Parameters.Add("format", "JSON");
			Parameters.Add("lifeTime", lifeTime.ToString());
		}

		public MostDTOsClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int n, int lifeTime, IAuth auth = null)
			: this(baseUrl, prodplaceIds, period.ToString(), n, lifeTime, auth)
		{
		}

	    /// <summary>
	    /// The last segment is lifeTime, and n is sent as given without a range check.
	    /// </summary>
	    protected override string UriTemplate => @"/MostDTOs_Get/{prodplaceIds}/{period}/{n}/{format}/{lifeTime}";
    }
}

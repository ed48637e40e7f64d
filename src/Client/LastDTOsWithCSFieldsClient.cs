/*
 * Requests recent downtime occasions with CSFields from their own endpoint, shaped like the plain
 * last-occasions request; the ZENDADORPeriod overload passes the period's string form.
 */
using System.Collections.Generic;
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.DowntimeOccasion;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    public class LastDTOsWithCSFieldsClient : ZENDADORClientBase<List<DowntimeOccassionWithCSFieldsDTO>>
    {
		protected LastDTOsWithCSFieldsClient()
		{
		}

		public LastDTOsWithCSFieldsClient(string baseUrl, string prodplaceIds, string period, int n, int lifeTime, IAuth auth = null) :
			base(baseUrl, auth)
		{
			Parameters.Add("prodplaceIds", prodplaceIds);
			Parameters.Add("period", period.ToString());
			Parameters.Add("n", n.ToString());
			Parameters.Add("format", "JSON");
			// The final path segment is lifeTime rather than maxAge, and a null period string
			// throws on ToString.
			Parameters.Add("lifeTime", lifeTime.ToString());
		}

		public LastDTOsWithCSFieldsClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int n, int lifeTime, IAuth auth = null)
			: this(baseUrl, prodplaceIds, period.ToString(), n, lifeTime, auth)
		{
		}

	    protected override string UriTemplate => @"/LastDTOsWithCSFields_Get/{prodplaceIds}/{period}/{n}/{format}/{lifeTime}";
    }
}

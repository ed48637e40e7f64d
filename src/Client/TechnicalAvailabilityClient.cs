/*
 * Requests technical availability for production places over a period as a
 * List<TechnicalAvailabilityDTO>. The ZENDADORPeriod constructor converts the period with
 * ToString() and hands off to the string one, which adds the four keys named in UriTemplate.
 * maxAge defaults to 0 in both.
 */
using System;
using System.Collections.Generic;
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.Availability;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
	public class TechnicalAvailabilityClient : ZENDADORClientBase<List<TechnicalAvailabilityDTO>>
	{
		protected TechnicalAvailabilityClient() { }

		public TechnicalAvailabilityClient(string baseUrl, string prodplaceIds, string period, int maxAge = 0, IAuth auth = null)
			: base(baseUrl, auth)
		{
			Parameters.Add("prodplaceIds", prodplaceIds);
			Parameters.Add("period", period.ToString());
			Parameters.Add("format", "JSON");
			Parameters.Add("maxAge", maxAge.ToString());
		}

		public TechnicalAvailabilityClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int maxAge = 0, IAuth auth = null)
			: this(baseUrl, prodplaceIds, period.ToString(), maxAge, auth)
		{
		}

		protected override string UriTemplate => "/TechnicalAvailability_Get/{prodplaceIds}/{period}/{format}/{maxAge}";
	}
}

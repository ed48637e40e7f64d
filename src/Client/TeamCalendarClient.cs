/*
 * Requests team calendar events for production places over a period as a
 * List<TeamCalendarEventDTO>. Every public constructor ends in the string-period one, which adds
 * the four Parameters keys named in UriTemplate.
 */
using System;
using System.Collections.Generic;
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.TeamInfo;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
	public class TeamCalendarClient : ZENDADORClientBase<List<TeamCalendarEventDTO>>
	{
		protected TeamCalendarClient() { }

		/// <summary>
		/// Uses filter.ToString() as the period string, where some clients use filter.Period.
		/// </summary>
		public TeamCalendarClient(string baseUrl, DataFilter filter, int maxAge = 0, IAuth auth = null)
			: this(baseUrl, filter.ProdPlaceIds, filter.ToString(), maxAge, auth) { }

		public TeamCalendarClient(string baseUrl, string prodplaceIds, string period, int maxAge, IAuth auth = null) : base(baseUrl, auth)
		{
			Parameters.Add("prodplaceIds", prodplaceIds);
			Parameters.Add("period", period);
			Parameters.Add("format", "JSON");
			Parameters.Add("maxAge", maxAge.ToString());
		}

		/// <summary>
		/// Converts the period with ToString() before chaining.
		/// </summary>
		public TeamCalendarClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int maxAge, IAuth auth = null)
			: this(baseUrl, prodplaceIds, period.ToString(), maxAge, auth)
		{
		}

		protected override string UriTemplate => "/TeamCalendar_Get/{prodplaceIds}/{period}/{format}/{maxAge}";
	}
}

/*
 * Requests team information for production places as a List<TeamInfoDTO>. No period is sent, so
 * the template holds only the ids, the format and maxAge.
 */
using System;
using System.Collections.Generic;
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.TeamInfo;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
	public class TeamInfoClient : ZENDADORClientBase<List<TeamInfoDTO>>
	{
		protected TeamInfoClient() { }

		/// <summary>
		/// Only the filter's ProdPlaceIds reach the request.
		/// </summary>
		public TeamInfoClient(string baseUrl, DataFilter filter, int maxAge = 0, IAuth auth = null)
			: this(baseUrl, filter.ProdPlaceIds, maxAge, auth) { }

		public TeamInfoClient(string baseUrl, string prodplaceIds, int maxAge, IAuth auth = null) : base(baseUrl, auth)
		{
			Parameters.Add("prodplaceIds", prodplaceIds);
			Parameters.Add("format", "JSON");
			Parameters.Add("maxAge", maxAge.ToString());
		}

		protected override string UriTemplate => "/TeamInfo_Get/{prodplaceIds}/{format}/{maxAge}";
	}
}

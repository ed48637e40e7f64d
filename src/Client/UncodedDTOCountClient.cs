/*
 * Requests counts of uncoded downtime occasions for production places as a
 * List<UncodedDowntimeOccasionCountDTO>. The request carries only the ids, the JSON format and
 * maxAge, which are the three placeholders in UriTemplate.
 */
using System;
using System.Collections.Generic;
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.DowntimeOccasion;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
	public class UncodedDTOCountClient : ZENDADORClientBase<List<UncodedDowntimeOccasionCountDTO>>
	{
		protected UncodedDTOCountClient() { }

		public UncodedDTOCountClient(string baseUrl, string prodplaceIds, int maxAge = 0, IAuth auth = null) : base(baseUrl, auth)
		{
			Parameters.Add("prodplaceIds", prodplaceIds);
			Parameters.Add("format", "JSON");
			Parameters.Add("maxAge", maxAge.ToString());
		}

		public UncodedDTOCountClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int maxAge = 0, IAuth auth = null)
			: this(baseUrl, prodplaceIds, maxAge, auth)
		{
		}

		protected override string UriTemplate => "/UncodedDTOCount_Get/{prodplaceIds}/{format}/{maxAge}";
	}
}

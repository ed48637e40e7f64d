/*
 * Requests time overhead data for production places over a period as a List<TimeOverheadDTO>.
 * Every public constructor ends in the string-period one. It sends lifeTime in place of maxAge,
 * matching its UriTemplate.
 */
using System;
using System.Collections.Generic;
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.TimeOverhead;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
	public class TimeOverheadClient : ZENDADORClientBase<List<TimeOverheadDTO>>
	{
		protected TimeOverheadClient() { }

		public TimeOverheadClient(string baseUrl, string prodplaceIds, string period, int lifeTime, IAuth auth = null) : base(baseUrl, auth)
		{
			Parameters.Add("prodplaceIds", prodplaceIds);
			Parameters.Add("period", period.ToString());
			Parameters.Add("format", "JSON");
			Parameters.Add("lifeTime", lifeTime.ToString());
		}

		public TimeOverheadClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int lifeTime, IAuth auth = null)
			: this(baseUrl, prodplaceIds, period.ToString(), lifeTime, auth)
		{
		}

		/// <summary>
		/// The ids and filter.Period come from the filter; lifeTime defaults to 0.
		/// </summary>
		public TimeOverheadClient(string baseUrl, DataFilter filter, int lifeTime = 0, IAuth auth = null)
			: this(baseUrl, filter.ProdPlaceIds, filter.Period, lifeTime, auth)
		{ }

		protected override string UriTemplate => "/TimeOverhead_Get/{prodplaceIds}/{period}/{format}/{lifeTime}";
	}
}

/*
 * Requests speed history for production places over a period as a List<SpeedHistoryRecordDTO>.
 * Besides the ids and the period, it sends groupingPeriodSeconds and maxResultCount. Every public
 * constructor ends in the string-period one, which adds the six keys named in UriTemplate.
 */
using System;
using System.Collections.Generic;
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.Speed;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
	public class SpeedHistoryClient : ZENDADORClientBase<List<SpeedHistoryRecordDTO>>
	{
		/// <summary>
		/// Only subclasses can call this constructor, and it adds no parameters.
		/// </summary>
		protected SpeedHistoryClient() { }

		public SpeedHistoryClient(string baseUrl, string prodplaceIds, string period, int groupingPeriodSeconds, int maxResultCount, int maxAge, IAuth auth = null) : base(baseUrl, auth)
		{
			Parameters.Add("prodplaceIds", prodplaceIds);
			Parameters.Add("period", period.ToString());
			Parameters.Add("groupingPeriodSeconds", groupingPeriodSeconds.ToString());
			Parameters.Add("maxResultCount", maxResultCount.ToString());
			Parameters.Add("format", "JSON");
			Parameters.Add("maxAge", maxAge.ToString());
		}

		/// <summary>
		/// Converts the period with ToString() and hands the rest through unchanged.
		/// </summary>
		public SpeedHistoryClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int groupingPeriodSeconds,
			int maxResultCount, int maxAge, IAuth auth = null)
			: this(baseUrl, prodplaceIds, period.ToString(), groupingPeriodSeconds, maxResultCount, maxAge, auth)
		{
		}

		/// <summary>
		/// Both the ids and filter.Period come from the filter; maxAge defaults to 0.
		/// </summary>
		public SpeedHistoryClient(string baseUrl, DataFilter filter, int groupingPeriodSeconds, int maxResultCount,
			int maxAge = 0, IAuth auth = null)
			: this(baseUrl, filter.ProdPlaceIds, filter.Period, groupingPeriodSeconds, maxResultCount, maxAge, auth)
		{ }

		protected override string UriTemplate => "/SpeedHistory_Get/{prodplaceIds}/{period}/{groupingPeriodSeconds}/{maxResultCount}/{format}/{maxAge}";
	}
}

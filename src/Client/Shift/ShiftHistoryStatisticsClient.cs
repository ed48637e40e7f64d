/*
 * Requests per-period shift history statistics for production places. Each constructor fills the
 * five Parameters keys named in UriTemplate and computes the fields list once.
 * AddQueryStringParameters later adds that list and, when one was given, the start time of the
 * first period to the query string. The overloads differ only in how the ids, the period and the
 * grouping length are supplied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENDADOR.Abstract;
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Services.Services.OverallStatistics;
using Zendador.Client.Auth;

namespace ZENDADOR.Client.Shift
{
	public class ShiftHistoryStatisticsClient : ZENDADORClientBase<List<ZENDADOR.Services.Services.Shift.ShiftHistoryStatistics>>
	{
		/// <summary>
		/// Holds comma-separated field names, or "all" when none were requested.
		/// </summary>
		private readonly string fields;
		/// <summary>
		/// When null, no starttime query parameter is sent.
		/// </summary>
		private DateTime? startTimeOfFirstPeriod;

		public ShiftHistoryStatisticsClient(string baseUrl, string prodplaceIds, string period, int groupingPeriodSeconds, int maxAge,
			IEnumerable<OrderStatisticsField> awaitedFields = null, DateTime? startTimeOfFirstPeriod = null, IAuth auth = null)
			: base(baseUrl, auth)
		{
			Parameters.Add("prodplaceIds", prodplaceIds);
			Parameters.Add("period", period);
			Parameters.Add("groupingPeriodSeconds", groupingPeriodSeconds.ToString());
			Parameters.Add("format", "JSON");
			Parameters.Add("maxAge", maxAge.ToString());
			fields = AwaitedFieldsToString(awaitedFields);
			this.startTimeOfFirstPeriod = startTimeOfFirstPeriod;
		}

		/// <summary>
		/// Chains with a null start time, so no starttime is sent.
		/// </summary>
		public ShiftHistoryStatisticsClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int groupingPeriodSeconds,
			int maxAge, IEnumerable<OrderStatisticsField> awaitedFields = null, IAuth auth = null)
			: this(baseUrl, prodplaceIds, period.ToString(), groupingPeriodSeconds, maxAge, awaitedFields, null, auth)
		{ }

		/// <summary>
		/// The ids come from filter.ProdPlaceIds and the period string from filter.ToString().
		/// </summary>
		public ShiftHistoryStatisticsClient(string baseUrl, DataFilter filter, int groupingPeriodSeconds, int maxAge,
			IEnumerable<OrderStatisticsField> awaitedFields = null, DateTime? startTimeOfFirstPeriod = null, IAuth auth = null)
			: base(baseUrl, auth)
		{
			Parameters.Add("prodplaceIds", filter.ProdPlaceIds);
			Parameters.Add("period", filter.ToString());
			Parameters.Add("groupingPeriodSeconds", groupingPeriodSeconds.ToString());
			Parameters.Add("format", "JSON");
			Parameters.Add("maxAge", maxAge.ToString());
			fields = AwaitedFieldsToString(awaitedFields);
			this.startTimeOfFirstPeriod = startTimeOfFirstPeriod;
		}

		public ShiftHistoryStatisticsClient(string baseUrl, DataFilter filter, ZENDADOR.Abstract.Entities.TimeSpan groupingPeriod, int maxAge = 0,
			IEnumerable<OrderStatisticsField> awaitedFields = null, DateTime? startTimeOfFirstPeriod = null, IAuth auth = null)
			: base(baseUrl, auth)
		{
			Parameters.Add("prodplaceIds", filter.ProdPlaceIds);
			Parameters.Add("period", filter.ToString());
			// The int cast truncates the seconds, so a span of 90.9 seconds is sent as "90".
			Parameters.Add("groupingPeriodSeconds", ((int) groupingPeriod.TotalSeconds).ToString());
			Parameters.Add("format", "JSON");
			Parameters.Add("maxAge", maxAge.ToString());
			fields = AwaitedFieldsToString(awaitedFields);
			this.startTimeOfFirstPeriod = startTimeOfFirstPeriod;
		}

		/// <summary>
		/// Chains to the first constructor with the filter's ids, its ToString() period and no
		/// start time.
		/// </summary>
		public ShiftHistoryStatisticsClient(string baseUrl, DataFilter filter, int groupingPeriodSeconds, int maxAge = 0,
			IEnumerable<OrderStatisticsField> awaitedFields = null, IAuth auth = null)
			: this(baseUrl, filter.ProdPlaceIds, filter.ToString(), groupingPeriodSeconds, maxAge, awaitedFields, null, auth)
		{ }

		protected override string UriTemplate => "/ShiftHistoryStatistics_Get/{prodplaceIds}/{period}/{groupingPeriodSeconds}/{format}/{maxAge}";

		protected override void AddQueryStringParameters()
		{
			// Base parameters are added first; this override only adds to them.
			base.AddQueryStringParameters();
			QueryString.Add("fields", fields);
			// Sent only when a start time was given, formatted with
			// ZendadorDateTimeSerialization.DateFormat.
			if (startTimeOfFirstPeriod != null)
				QueryString.Add("starttime", startTimeOfFirstPeriod.Value.ToString(ZendadorDateTimeSerialization.DateFormat));
		}

		/// <summary>
		/// Null and empty both give "all"; otherwise the fields' ToString() values are joined by
		/// commas, so fields A and B give "A,B".
		/// </summary>
		private string AwaitedFieldsToString(IEnumerable<OrderStatisticsField> awaitedFields)
		{
			return awaitedFields == null || !awaitedFields.Any()
				? "all"
				: string.Join(",", awaitedFields.Select(field => field.ToString()));
		}
	}
}

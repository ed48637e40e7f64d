/*
 * Requests per-period team history statistics for production places as a List of
 * TeamHistoryStatistics. Each constructor fills the five Parameters keys named in UriTemplate and
 * stores three query options: the fields list, the optional start time of the first period and the
 * unitsOutsideProduction flag. AddQueryStringParameters runs the base version first and then turns
 * those options into fields, starttime and calcgroups values. The five constructors differ only in
 * how the ids, the period and the grouping length are supplied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENDADOR.Abstract;
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Services.Services.OverallStatistics;
using Zendador.Client.Auth;

namespace ZENDADOR.Client.Statistics.History
{
	public class TeamHistoryStatisticsClient : ZENDADORClientBase<List<ZENDADOR.Services.Services.OverallStatistics.TeamHistory.TeamHistoryStatistics>>
	{
		/// <summary>
		/// Holds comma-separated requested field names, or "all"; it is fixed at construction.
		/// </summary>
		private readonly string fields; 
		/// <summary>
		/// When true, calcgroups=2 is added to the query string.
		/// </summary>
		private readonly bool unitsOutsideProduction;
		/// <summary>
		/// When null, the starttime query parameter is left out.
		/// </summary>
		private DateTime? startTimeOfFirstPeriod;


		public TeamHistoryStatisticsClient(string baseUrl, string prodplaceIds, string period, int groupingPeriodSeconds, int maxAge,
			IEnumerable<OrderStatisticsField> awaitedFields = null, DateTime? startTimeOfFirstPeriod = null, bool unitsOutsideProduction = false, 
			IAuth auth = null)
			: base(baseUrl, auth)
		{
			Parameters.Add("prodplaceIds", prodplaceIds);
			Parameters.Add("period", period);
			Parameters.Add("groupingPeriodSeconds", groupingPeriodSeconds.ToString());
			Parameters.Add("format", "JSON");
			Parameters.Add("maxAge", maxAge.ToString());
			fields = AwaitedFieldsToString(awaitedFields);
			this.unitsOutsideProduction = unitsOutsideProduction;
			this.startTimeOfFirstPeriod = startTimeOfFirstPeriod;
		}

		/// <summary>
		/// Chains with a null start time; the ids and period string come from the arguments.
		/// </summary>
		public TeamHistoryStatisticsClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int groupingPeriodSeconds, 
			int maxAge, IEnumerable<OrderStatisticsField> awaitedFields = null,
			bool unitsOutsideProduction = false, 
			IAuth auth = null)
			: this(baseUrl, prodplaceIds, period.ToString(), groupingPeriodSeconds, maxAge, awaitedFields, null, unitsOutsideProduction, auth)
		{ }

		/// <summary>
		/// The period string comes from filter.ToString() and the ids from filter.ProdPlaceIds.
		/// </summary>
		public TeamHistoryStatisticsClient(string baseUrl, DataFilter filter, int groupingPeriodSeconds, int maxAge,
			IEnumerable<OrderStatisticsField> awaitedFields = null, DateTime? startTimeOfFirstPeriod = null, bool unitsOutsideProduction = false, 
			IAuth auth = null)
			: base(baseUrl, auth)
		{
			Parameters.Add("prodplaceIds", filter.ProdPlaceIds);
			Parameters.Add("period", filter.ToString());
			Parameters.Add("groupingPeriodSeconds", groupingPeriodSeconds.ToString());
			Parameters.Add("format", "JSON");
			Parameters.Add("maxAge", maxAge.ToString());
			fields = AwaitedFieldsToString(awaitedFields);
			this.unitsOutsideProduction = unitsOutsideProduction;
			this.startTimeOfFirstPeriod = startTimeOfFirstPeriod;
		}

		public TeamHistoryStatisticsClient(string baseUrl, DataFilter filter, ZENDADOR.Abstract.Entities.TimeSpan groupingPeriod, int maxAge = 0,
			IEnumerable<OrderStatisticsField> awaitedFields = null, DateTime? startTimeOfFirstPeriod = null, bool unitsOutsideProduction = false, 
			IAuth auth = null)
			: base(baseUrl, auth)
		{
			Parameters.Add("prodplaceIds", filter.ProdPlaceIds);
			Parameters.Add("period", filter.ToString());
			// Truncates to whole seconds: a span of 1.5 minutes is sent as "90", and 59.9 seconds
			// as "59".
			Parameters.Add("groupingPeriodSeconds", ((int) groupingPeriod.TotalSeconds).ToString());
			Parameters.Add("format", "JSON");
			Parameters.Add("maxAge", maxAge.ToString());
			fields = AwaitedFieldsToString(awaitedFields);
			this.unitsOutsideProduction = unitsOutsideProduction;
			this.startTimeOfFirstPeriod = startTimeOfFirstPeriod;
		}

		/// <summary>
		/// Chains to the first constructor with the filter's ids, its ToString() period and no
		/// start time.
		/// </summary>
		public TeamHistoryStatisticsClient(string baseUrl, DataFilter filter, int groupingPeriodSeconds, int maxAge = 0, 
			IEnumerable<OrderStatisticsField> awaitedFields = null, bool unitsOutsideProduction = false, IAuth auth = null)
			:this(baseUrl, filter.ProdPlaceIds, filter.ToString(), groupingPeriodSeconds,  maxAge, awaitedFields, null, unitsOutsideProduction, auth)
		{}

		protected override string UriTemplate => "/TeamHistoryStatistics_Get/{prodplaceIds}/{period}/{groupingPeriodSeconds}/{format}/{maxAge}";

		protected override void AddQueryStringParameters()
		{
			base.AddQueryStringParameters();
			// fields is always sent, and it is "all" when no fields were requested.
			QueryString.Add("fields", fields);
			if (startTimeOfFirstPeriod != null)
				QueryString.Add("starttime", startTimeOfFirstPeriod.Value.ToString(ZendadorDateTimeSerialization.DateFormat));
			// calcgroups is sent only when the flag is set, and then always with the value "2".
			if (unitsOutsideProduction)
				QueryString.Add("calcgroups", "2");
		}

		/// <summary>
		/// Null and empty both give "all"; otherwise fields X, Y and Z give "X,Y,Z".
		/// </summary>
		private string AwaitedFieldsToString(IEnumerable<OrderStatisticsField> awaitedFields)
		{
			return awaitedFields == null || !awaitedFields.Any()
				? "all"
				: string.Join(",", awaitedFields.Select(field => field.ToString()));
		}
	}
}

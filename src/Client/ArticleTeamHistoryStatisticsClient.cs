/*
 * Builds a request for article team history statistics, grouped into buckets of a fixed length.
 * Each constructor fills the Parameters dictionary with one value for each {name} placeholder of
 * UriTemplate. It also turns the requested field list into text, which AddQueryStringParameters
 * later appends as the fields query value. Two constructors take production place ids and a period
 * directly, and the ZENDADORPeriod one passes its period on as text. The other two take both
 * values from a DataFilter and differ only in how the grouping length is given.
 */
using ZENDADOR.Abstract;
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Services.Services.OverallStatistics;
using ZENDADOR.Services.Services.User;
using Zendador.Client.Auth;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization.Json;
using System.Security.Principal;
using RequestOptions = ZENDADOR.Client.RequestOptions;
using System;

namespace ZENDADOR.Client {
	// ------------------------------------------------------------
	public class ArticleTeamHistoryStatisticsClient : ZENDADORClientBase<List<ArticleTeamHistoryStatistics>> {
		readonly string fields;

		private DataFilter filter;

		// -------------------------
		public ArticleTeamHistoryStatisticsClient(
		string baseUrl,
		string prodplaceIds,

		string period,
		int groupingPeriodSeconds,
		int maxAge,
		IEnumerable<OrderStatisticsField> awaitedFields = null,
		IAuth auth = null
		) : base(baseUrl, auth) {
			// Each key must match a placeholder in UriTemplate and is added only once, because a
			// Dictionary throws on a repeated key. The format is always JSON.
			this.Parameters.Add("prodplaceIds", prodplaceIds);
			this.Parameters.Add("period", period);
			this.Parameters.Add("groupingPeriodSeconds", groupingPeriodSeconds.ToString());
			this.Parameters.Add("format", "JSON");
			this.Parameters.Add("maxAge", maxAge.ToString());

			// The field text is computed once here, so the fields query value stays the same for
			// the lifetime of the instance.
			this.fields = this.AwaitedFieldsToString(awaitedFields);
		}
		// -------------------------
		public ArticleTeamHistoryStatisticsClient(
			string baseUrl,
			string prodplaceIds,

			ZENDADORPeriod period,
			int groupingPeriodSeconds,
			int maxAge,
			IEnumerable<OrderStatisticsField> awaitedFields = null,
			IAuth auth = null
		) : this(baseUrl, prodplaceIds, period.ToString(), groupingPeriodSeconds, maxAge, awaitedFields, auth) {
		}

		// -------------------------
		public ArticleTeamHistoryStatisticsClient(
			string baseUrl,
			DataFilter filter,
			int groupingPeriodSeconds,
			int maxAge = 0,
			IEnumerable<OrderStatisticsField> awaitedFields = null,
			IAuth auth = null
		) : base(baseUrl, auth) {
			// The filter supplies both the place ids and the period text, which comes from
			// filter.ToString(). If maxAge is omitted it is sent as 0.
			this.filter = filter;
			Parameters.Add("prodplaceIds", filter.ProdPlaceIds);
			Parameters.Add("period", filter.ToString());
			Parameters.Add("groupingPeriodSeconds", groupingPeriodSeconds.ToString());
			Parameters.Add("format", "JSON");
			Parameters.Add("maxAge", maxAge.ToString());

			this.fields = this.AwaitedFieldsToString(awaitedFields);
		}

		// -------------------------
		public ArticleTeamHistoryStatisticsClient(
			string baseUrl,
			DataFilter filter,
			ZENDADOR.Abstract.Entities.TimeSpan groupingPeriod,
			int maxAge,
			IEnumerable<OrderStatisticsField> awaitedFields = null,
			IAuth auth = null
		) : base(baseUrl, auth) {
			this.filter = filter;
			Parameters.Add("prodplaceIds", filter.ProdPlaceIds);
			Parameters.Add("period", filter.ToString());
			// The grouping length fills the same groupingPeriodSeconds placeholder as the int
			// overload, sent as the text of the span's TotalSeconds.
			Parameters.Add("groupingPeriodSeconds", groupingPeriod.TotalSeconds.ToString());
			Parameters.Add("format", "JSON");
			Parameters.Add("maxAge", maxAge.ToString());

			this.fields = this.AwaitedFieldsToString(awaitedFields);
		}

		// -------------------------
		protected override string UriTemplate {
			get { return "/ArticleTeamHistoryStatistics_Get/{prodplaceIds}/{period}/{groupingPeriodSeconds}/{format}/{maxAge}"; }
		}

		// -------------------------
		protected override void AddQueryStringParameters() {
			base.AddQueryStringParameters();

			// This runs after the base query values are added, and puts the constructor's field
			// text under the key fields.
			this.QueryString.Add("fields", this.fields);
		}

		/// <summary>
		/// Null or empty input gives "all". Otherwise the fields' ToString texts are joined with
		/// commas, so two fields A and B give "A,B".
		/// </summary>
		private string AwaitedFieldsToString(IEnumerable<OrderStatisticsField> awaitedFields) {
			return awaitedFields != null && awaitedFields.Any()
				? string.Join(",", awaitedFields.Select(field => field.ToString()))
				: "all";
		}
	}
}

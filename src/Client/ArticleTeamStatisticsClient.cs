/*
 * Builds a request for current article team statistics, which unlike the history request has no
 * grouping period. The constructors fill Parameters with values for the prodplaceIds, period,
 * format and maxAge placeholders of UriTemplate. These values come either from explicit arguments
 * or from a DataFilter. The requested fields are kept as text, which AddQueryStringParameters
 * appends as the fields query value.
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
	public class ArticleTeamStatisticsClient : ZENDADORClientBase<List<ArticleTeamStatistics>> {
		readonly string fields;

		private DataFilter filter;

		// -------------------------
		public ArticleTeamStatisticsClient(
		string baseUrl,
		string prodplaceIds,
		string period,
		int maxAge,
		IEnumerable<OrderStatisticsField> awaitedFields = null,
		IAuth auth = null
		) : base(baseUrl, auth) {
			// There is one entry for each template placeholder, and adding the same key twice
			// would throw. The format is fixed to JSON.
			this.Parameters.Add("prodplaceIds", prodplaceIds);
			this.Parameters.Add("period", period);
			this.Parameters.Add("format", "JSON");
			this.Parameters.Add("maxAge", maxAge.ToString());

			this.fields = this.AwaitedFieldsToString(awaitedFields);
		}

		// -------------------------
		public ArticleTeamStatisticsClient(
			string baseUrl,
			string prodplaceIds,

			ZENDADORPeriod period,
			int maxAge,
			IEnumerable<OrderStatisticsField> awaitedFields = null,
			IAuth auth = null
		) : this(baseUrl, prodplaceIds, period.ToString(), maxAge, awaitedFields, auth) {
		}

		// -------------------------
		public ArticleTeamStatisticsClient(
			string baseUrl,
			DataFilter filter,
			int maxAge = 0,
			IEnumerable<OrderStatisticsField> awaitedFields = null,
			IAuth auth = null
		) : base(baseUrl, auth) {
			// The filter supplies the place ids and, through its ToString, the period text. Here
			// maxAge defaults to 0.
			this.filter = filter;
			Parameters.Add("prodplaceIds", filter.ProdPlaceIds);
			Parameters.Add("period", filter.ToString());
			Parameters.Add("format", "JSON");
			Parameters.Add("maxAge", maxAge.ToString());

			this.fields = this.AwaitedFieldsToString(awaitedFields);
		}

		// -------------------------
		protected override string UriTemplate {
			get { return "/ArticleTeamStatistics_Get/{prodplaceIds}/{period}/{format}/{maxAge}"; }
		}

		// -------------------------
		protected override void AddQueryStringParameters() {
			base.AddQueryStringParameters();

			this.QueryString.Add("fields", this.fields);
		}

		/// <summary>
		/// Returns "all" for null or empty input. Otherwise it returns the fields' ToString texts
		/// joined with commas.
		/// </summary>
		private string AwaitedFieldsToString(IEnumerable<OrderStatisticsField> awaitedFields) {
			return awaitedFields != null && awaitedFields.Any()
				? string.Join(",", awaitedFields.Select(field => field.ToString()))
				: "all";
		}
	}
}

/*
 * Requests downtime statistics for prodplace ids over a period as a list of DowntimeStatisticsDTO,
 * naming which field groups to return. Every constructor stores the awaited field groups, and the
 * DataFilter one also stores an optional FactoryDivision. AddQueryStringParameters always sends
 * the fields value and adds grouping values only when a division is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ZENDADOR.Services.Services.ChangeOver;
using ZENDADOR.Services.Services.DowntimeOccasion;
using ZENDADOR.Abstract;
using ZENDADOR.Abstract.Entities;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    public class DowntimeStatisticsClient : ZENDADORClientBase<List<DowntimeStatisticsDTO>>
    {
        private FactoryDivision? division;
        /// <summary>
        /// A null or empty value both mean every field group, sent as "all".
        /// </summary>
        private readonly IEnumerable<DowntimeStatisticsFieldGroup> awaitedFields;

        public DowntimeStatisticsClient(String baseUrl, String prodplaceIds, String period, Int32 maxAge, IEnumerable<DowntimeStatisticsFieldGroup> awaitedFields = null, IAuth auth = null)
            :base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("period", period);
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
            this.awaitedFields = awaitedFields;
        }

        public DowntimeStatisticsClient(String baseUrl, String prodplaceIds, ZENDADORPeriod period, Int32 maxAge, IEnumerable<DowntimeStatisticsFieldGroup> awaitedFields = null, IAuth auth = null)
            : this(baseUrl, prodplaceIds, period.ToString(), maxAge, awaitedFields, auth) { }

		/// <summary>
		/// Reads the filter directly. A null filter throws NullReferenceException in the body,
		/// after the base constructor has run.
		/// </summary>
		public DowntimeStatisticsClient(string baseUrl, DataFilter filter, int maxAge, IEnumerable<DowntimeStatisticsFieldGroup> awaitedFields = null, FactoryDivision? division = null, IAuth auth = null) : base(baseUrl, auth)
		{
			Parameters.Add("prodplaceIds", filter.ProdPlaceIds);
			Parameters.Add("period", filter.ToString());
			Parameters.Add("format", "JSON");
			Parameters.Add("maxAge", maxAge.ToString());
			this.awaitedFields = awaitedFields;
			this.division = division;
		}

		protected override String UriTemplate
        {
            get { return "/DowntimeStatistics_Get/{prodplaceIds}/{period}/{format}/{maxAge}"; }
        }
     
        protected override void AddQueryStringParameters()
        {
			base.AddQueryStringParameters();
			// Added on every request, unlike the optional entries below.
			QueryString.Add("fields", AwaitedFieldsString);
			if (division != null)
			{
				QueryString.Add("group", "1");
				QueryString.Add("grouptype", ((int)division.Value).ToString());
			}
		}

		private string AwaitedFieldsString
		{
			// Joins the enum names with commas, e.g. two groups A and B give "A,B". The sequence
			// is enumerated twice, once by Any and once by Select.
			get { return awaitedFields == null || !awaitedFields.Any() ? "all" : string.Join(",", awaitedFields.Select(f => f.ToString())); }
		}
	}
}

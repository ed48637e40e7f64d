/*
 * Requests detailed OEE history grouped by factory division, using the same path parameters as the
 * plain OEE client but the OeeHistoryDetailed_Get template. The query string always carries
 * group=1 and grouptype. An optional PeriodGrouping adds PeriodType and, when they have values,
 * StartTime and WeekStart.
 */
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Services.Services.OEE;
using System.Collections.Generic;

namespace ZENDADOR.Client.Oee
{
    public class FactoryDivisionOeeHistoryDetailedClient : ZENDADORClientBase<List<FactoryDivisionOeeHistoryDetailedDto>>
    {
        readonly FactoryDivision division;
        readonly PeriodGrouping grouping;

        /// <summary>
        /// grouping defaults to null, which leaves out all the period-grouping query entries.
        /// filter must be non-null.
        /// </summary>
        public FactoryDivisionOeeHistoryDetailedClient(string baseUrl, DataFilter filter, PeriodGrouping grouping = null, FactoryDivision division = FactoryDivision.OperatorStation, int maxAge = 0) :
            base(baseUrl)
        {
            Parameters.Add("prodplaceIds", "0");
            Parameters.Add("period", filter.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
            this.division = division;
            this.grouping = grouping;
        }

        protected override string UriTemplate
        {
            get
            {
                return "/OeeHistoryDetailed_Get/{prodplaceIds}/{period}/{format}/{maxAge}";
            }
        }

        protected override void AddQueryStringParameters()
        {
            base.AddQueryStringParameters();
            QueryString.Add("group", "1");
            QueryString.Add("grouptype", ((int)division).ToString());
            // With no grouping, only group and grouptype are added after the base entries.
            if (grouping != null)
            {
                QueryString.Add("PeriodType", ((int)grouping.PeriodType).ToString());
                if (grouping.TimePartOfStart.HasValue)
                {
                    // Formatted with ZendadorDateTimeSerialization.DateFormat, and added only when
                    // TimePartOfStart has a value.
                    QueryString.Add("StartTime", grouping.TimePartOfStart.Value.ToString(ZendadorDateTimeSerialization.DateFormat));
                }
                if (grouping.StartOfWeek.HasValue)
                {
                    // Sent as the enum's integer value, and only when StartOfWeek has a value.
                    QueryString.Add("WeekStart", ((int)grouping.StartOfWeek.Value).ToString());
                }
            }
        }
    }
}

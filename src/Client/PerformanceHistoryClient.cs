/*
 * Requests performance history records for a set of production places over a period. The server
 * groups the records into buckets of groupingPeriodSeconds and caps them at maxResultCount. The
 * string constructor fills six parameters, and the ZENDADORPeriod overload forwards to it with the
 * period's ToString.
 */
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.Performance;
using Zendador.Client.Auth;
using System.Collections.Generic;

namespace ZENDADOR.Client
{
    public class PerformanceHistoryClient : ZENDADORClientBase<List<PerformanceHistoryRecordDTO>>
    {
        protected PerformanceHistoryClient() { }

        public PerformanceHistoryClient(string baseUrl, string prodplaceIds, string period, int groupingPeriodSeconds,
            int maxResultCount,
            int maxAge = 0, IAuth auth = null) :
            base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("period", period.ToString());
            // Both values become path segments between period and format. Their position follows
            // UriTemplate, not the order of these Add calls.
            Parameters.Add("groupingPeriodSeconds", groupingPeriodSeconds.ToString());
            Parameters.Add("maxResultCount", maxResultCount.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }
        public PerformanceHistoryClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int groupingPeriodSeconds, int maxResultCount, int maxAge = 0, IAuth auth = null) :
            this(baseUrl, prodplaceIds, period.ToString(), groupingPeriodSeconds, maxResultCount, maxAge, auth)
        {
        }
        protected override string UriTemplate
        {
            get
            {
                return "/PerformanceHistory_Get/{prodplaceIds}/{period}/{groupingPeriodSeconds}/{maxResultCount}/{format}/{maxAge}";
            }
        }
    }
}

/*
 * Requests availability history records for prodplace ids over a period as a list of
 * AvailabilityHistoryRecordDTO. A grouping period in seconds and a result cap are passed through
 * to the service as path values. The ZENDADORPeriod overload only converts the period to text and
 * chains to the string constructor.
 */
using System;
using System.Collections.Generic;

using ZENDADOR.Services.Services.Availability;
using ZENDADOR.Abstract;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    public class AvailabilityHistoryClient : ZENDADORClientBase<List<AvailabilityHistoryRecordDTO>>
    {
        protected AvailabilityHistoryClient() { }

        public AvailabilityHistoryClient(String baseUrl, String prodplaceIds, String period, Int32 groupingPeriodSeconds, Int32 maxResultCount, Int32 maxAge = 0, IAuth auth = null)
            : base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("period", period.ToString());
            // Both integers go into the path as decimal text, e.g. 3600 and 500 become "3600" and
            // "500". As with period above, a null string argument for period throws before any
            // value is added.
            Parameters.Add("groupingPeriodSeconds", groupingPeriodSeconds.ToString());
            Parameters.Add("maxResultCount", maxResultCount.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString()); 
        }

        public AvailabilityHistoryClient(String baseUrl, String prodplaceIds, ZENDADORPeriod period, Int32 groupingPeriodSeconds, Int32 maxResultCount, Int32 maxAge = 0, IAuth auth = null)
            : this(baseUrl, prodplaceIds, period.ToString(), groupingPeriodSeconds, maxResultCount, maxAge, auth) { }

        protected override String UriTemplate
        {
            get { return "/AvailabilityHistory_Get/{prodplaceIds}/{period}/{groupingPeriodSeconds}/{maxResultCount}/{format}/{maxAge}"; }
        }
    }
}

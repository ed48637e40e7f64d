/*
 * Requests a filtered list of downtime occasions as a list of DowntimeOccasionDTO. Eight route
 * values cover ids, period, a count, two boolean filter switches, a loss type filter, format and
 * maxAge. The two constructors differ only in whether the period arrives as a ZENDADORPeriod or as
 * text. Both call the base without auth and fill the same values.
 */
using System;
using System.Collections.Generic;
using ZENDADOR.Services.Services.DowntimeOccasion;
using ZENDADOR.Abstract;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    public class DTOFilteredListClient : ZENDADORClientBase<List<DowntimeOccasionDTO>>
    {
        protected DTOFilteredListClient() { }

        public DTOFilteredListClient(String baseUrl, String prodplaceIds, ZENDADORPeriod period, Int32 count, Boolean filterByDuration, Boolean filterByStartTime, String lossTypeFilter, Int32 maxAge)
            : base(baseUrl)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("period", period.ToString());
            Parameters.Add("count", count.ToString());
            // Booleans are encoded as "1" or "0", e.g. filterByDuration true and filterByStartTime
            // false give "1" and "0" in their path slots.
            Parameters.Add("filterByDuration", filterByDuration ? "1" : "0");
            Parameters.Add("filterByStartTime", filterByStartTime ? "1" : "0");
            // lossTypeFilter is stored unchanged. Any change to this list of values has to be made
            // in both constructors to keep them in step.
            Parameters.Add("lossTypeFilter", lossTypeFilter);
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
            
        }

        public DTOFilteredListClient(String baseUrl, String prodplaceIds, String period, Int32 count, Boolean filterByDuration, Boolean filterByStartTime, String lossTypeFilter, Int32 maxAge)
            : base(baseUrl)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("period", period.ToString());
            Parameters.Add("count", count.ToString());
            Parameters.Add("filterByDuration", filterByDuration ? "1" : "0");
            Parameters.Add("filterByStartTime", filterByStartTime ? "1" : "0");
            Parameters.Add("lossTypeFilter", lossTypeFilter);
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }

        protected override String UriTemplate
        {
            get { return "/DTOList_Get/{prodplaceIds}/{period}/{count}/{filterByDuration}/{filterByStartTime}/{lossTypeFilter}/{format}/{maxAge}"; }
        }
    }
}

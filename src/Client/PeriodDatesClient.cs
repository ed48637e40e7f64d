/*
 * Requests the dates of a period for a set of production places as a list of PeriodDatesDTO. The
 * string constructor fills the four path parameters, and the DataFilter overload forwards to it.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.PeriodDates;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    public class PeriodDatesClient : ZENDADORClientBase<List<PeriodDatesDTO>>
    {
        protected PeriodDatesClient() { }

        public PeriodDatesClient(string baseUrl, string prodplaceIds, string period, int lifeTime, IAuth auth = null) :
            base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("period", period.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("lifeTime", lifeTime.ToString());
        }

        /// <summary>
        /// Only ProdPlaceIds is taken from filter; the period comes from the separate
        /// ZENDADORPeriod argument through ToString. filter must not be null.
        /// </summary>
        public PeriodDatesClient(string baseUrl,DataFilter filter, ZENDADORPeriod period, int lifeTime = 0, IAuth auth = null) :
            this(baseUrl, filter.ProdPlaceIds, period.ToString(), lifeTime, auth)
        {
        }

        protected override string UriTemplate
        {
            get
            {
                return "/PeriodDates_Get/{prodplaceIds}/{period}/{format}/{lifeTime}";
            }
        }
    }
}

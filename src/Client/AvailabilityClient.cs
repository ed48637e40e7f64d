/*
 * Requests availability data for prodplace ids over a period and reads the reply as a list of
 * AvailabilityDTO. Three constructors feed one path. The ZENDADORPeriod and DataFilter overloads
 * turn their input into id and period text, then chain to the string constructor that fills the
 * route values.
 */
using System;
using System.Collections.Generic;

using ZENDADOR.Services.Services.Availability;
using ZENDADOR.Abstract;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    public class AvailabilityClient : ZENDADORClientBase<List<AvailabilityDTO>>
    {
        protected AvailabilityClient() { }

        public AvailabilityClient(String baseUrl, String prodplaceIds, String period, Int32 maxAge = 0, IAuth auth = null)
            : base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            // Calling ToString on a string returns it, but a null period throws
            // NullReferenceException here.
            Parameters.Add("period", period.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString()); 
        }

        public AvailabilityClient(String baseUrl, String prodplaceIds, ZENDADORPeriod period, Int32 maxAge = 0, IAuth auth = null)
            : this(baseUrl, prodplaceIds, period.ToString(), maxAge, auth) { }

		public AvailabilityClient(String baseUrl, DataFilter filter, Int32 maxAge = 0, IAuth auth = null)
			: this(baseUrl, new DataFilter(filter).ProdPlaceIds, new DataFilter(filter).ToString(), maxAge, auth) { }

		protected override String UriTemplate
        {
            get { return "/Availability_Get/{prodplaceIds}/{period}/{format}/{maxAge}"; }
        }
    }
}

/*
 * Requests detailed downtime occasions for prodplace ids over a period as a list of
 * DowntimeOccasionDetailedDTO. Two constructors take a DTODetailedFilterBuilder, whose Build
 * output becomes the filter query value. The DataFilter constructor instead records skipOrderInfo
 * and an optional FactoryDivision. AddQueryStringParameters combines these after the base entries.
 */
using System;
using System.Collections.Generic;

using ZENDADOR.Services.Services.DowntimeOccasion;
using ZENDADOR.Abstract;
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Client.ParameterBuilders;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    public class DowntimeOccasionDetailedClient : ZENDADORClientBase<List<DowntimeOccasionDetailedDTO>>
    {
        private FactoryDivision? division;
        private readonly bool skipOrderInfo;

        /// <summary>
        /// Left null by the DataFilter constructor, so neither filter nor the builder's
        /// SkipOrderInfo reaches the query in that case.
        /// </summary>
        protected DTODetailedFilterBuilder filterBuilder;

        protected DowntimeOccasionDetailedClient() { }

        public DowntimeOccasionDetailedClient(String baseUrl, String prodplaceIds, String period, Int32 lifeTime, DTODetailedFilterBuilder filterBuilder, IAuth auth = null)
            : base(baseUrl, auth)
        {
            this.filterBuilder = filterBuilder;
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("period", period.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("lifeTime", lifeTime.ToString()); 
        }

        public DowntimeOccasionDetailedClient(String baseUrl, String prodplaceIds, ZENDADORPeriod period, Int32 lifeTime, DTODetailedFilterBuilder filterBuilder, IAuth auth = null) 
            : this(baseUrl, prodplaceIds, period.ToString(), lifeTime, filterBuilder, auth) { }

		/// <summary>
		/// skipOrderInfo defaults to true here, while the other constructors leave the field false.
		/// </summary>
		public DowntimeOccasionDetailedClient(String baseUrl, DataFilter filter, Int32 maxAge = 0, bool skipOrderInfo = true, FactoryDivision? division = null, int count = 0, IAuth auth = null)
			: base(baseUrl, auth)
		{
			Parameters.Add("prodplaceIds", new DataFilter(filter).ProdPlaceIds);
			Parameters.Add("period", new DataFilter(filter).ToString());
			Parameters.Add("format", "JSON");
			// The route slot is named lifeTime, and this constructor fills it from maxAge.
			Parameters.Add("lifeTime", maxAge.ToString());
			this.skipOrderInfo = skipOrderInfo;
			this.division = division;
		}

		protected override String UriTemplate
        {
            get { return "/DTODetailed_Get/{prodplaceIds}/{period}/{format}/{lifeTime}"; }
        }
     
        protected override void AddQueryStringParameters()
        {
            base.AddQueryStringParameters();
			if (filterBuilder != null)
			{
				QueryString.Add("filter", filterBuilder.Build());
			}
			// Either source turns the option on. A builder whose SkipOrderInfo is true, or a true
			// field, adds skipOrderInfo=1 once.
			if ((filterBuilder != null && filterBuilder.SkipOrderInfo) || skipOrderInfo)
			{
				QueryString.Add("skipOrderInfo", "1");
			}
			// A division adds group=1 plus its enum value as an integer in grouptype.
			if (division != null)
			{
				QueryString.Add("group", "1");
				QueryString.Add("grouptype", ((int)division.Value).ToString());
			}
		}
    }
}

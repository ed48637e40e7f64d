/*
 * Requests real production time for a set of production places over a period. The string
 * constructor fills the four path parameters, and the other overloads forward to it. The
 * DataFilter overload also records a group flag, which AddQueryStringParameters turns into a
 * group=1 query value.
 */
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.ProductionTime;
using Zendador.Client.Auth;
using System.Collections.Generic;

namespace ZENDADOR.Client
{
    public class ProductionTimeRealClient : ZENDADORClientBase<List<RealProductionTimeDTO>>
    {
        protected ProductionTimeRealClient() { }

        /// <summary>
        /// Defaults to place ids "0" and period "All" when the caller gives only baseUrl.
        /// </summary>
        public ProductionTimeRealClient(string baseUrl, string prodplaceIds = "0", string period = "All", int maxAge = 0, IAuth auth = null) :
            base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("period", period.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }
        public ProductionTimeRealClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int maxAge = 0, IAuth auth = null) :
            this(baseUrl, prodplaceIds, period.ToString(), maxAge, auth)
        {
        }
        /// <summary>
        /// Only the DataFilter overload sets this; the other overloads leave it false.
        /// </summary>
        readonly bool group;
        public ProductionTimeRealClient(string baseUrl, DataFilter filter,
            int maxAge = 0, bool group = false, IAuth auth = null) :
            this(baseUrl, new DataFilter(filter).ProdPlaceIds, new DataFilter(filter).ToString(), 
                maxAge, auth)
        {
            this.group = group;
        }

        protected override string UriTemplate
        {
            get
            {
                return "/ProductionTimeReal_Get/{prodplaceIds}/{period}/{format}/{maxAge}";
            }
        }

        /// <summary>
        /// Does not call base.AddQueryStringParameters. When group is true, only group=1 is added
        /// here; when it is false, nothing is added.
        /// </summary>
        protected override void AddQueryStringParameters()
        {
            if (group)
            {
                QueryString.Add("group", "1");
            }
        }
    }
}

/*
 * Requests OEE figures grouped by factory division. The constructor fills four path parameters
 * whose names match the placeholders in UriTemplate, with prodplaceIds fixed at "0" and period
 * taken from filter.ToString(). AddQueryStringParameters adds group=1 and grouptype, the integer
 * value of the division.
 */
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Services.Services.OEE;
using System.Collections.Generic;

namespace ZENDADOR.Client.Oee
{
    public class FactoryDivisionOeeClient : ZENDADORClientBase<List<FactoryDivisionOee>>
    {
        readonly FactoryDivision division;

        /// <summary>
        /// filter must be non-null, since ToString is called on it. division defaults to
        /// OperatorStation and maxAge to 0.
        /// </summary>
        public FactoryDivisionOeeClient(string baseUrl, DataFilter filter, FactoryDivision division = FactoryDivision.OperatorStation, int maxAge = 0) :
            base(baseUrl)
        {
            Parameters.Add("prodplaceIds", "0");
            Parameters.Add("period", filter.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
            this.division = division;
        }

        protected override string UriTemplate
        {
            get
            {
                return "/OEE_Get/{prodplaceIds}/{period}/{format}/{maxAge}";
            }
        }

        protected override void AddQueryStringParameters()
        {
            // The base runs first, so its entries come before group and grouptype.
            base.AddQueryStringParameters();
            QueryString.Add("group", "1");
            QueryString.Add("grouptype", ((int)division).ToString());

        }
    }
}

/*
 * Requests mean times grouped by factory division from /MeanTime_Get and reads them into
 * FactoryDivisionMeanTime objects. Every request sends prodplaceIds as 0, plus group=1 and the
 * division's integer value as grouptype. No auth argument is passed to the base.
 */
using System.Collections.Generic;
using ZENDADOR.Abstract.Entities;

namespace ZENDADOR.Client.MeanTime
{
    public class FactoryDivisionMeanTimeClient : ZENDADORClientBase<List<FactoryDivisionMeanTime>>
    {
        private readonly FactoryDivision division;

        /// <summary>
        /// filter must not be null, because ToString is called on it. The division defaults to
        /// OperatorStation.
        /// </summary>
        public FactoryDivisionMeanTimeClient(string baseUrl, DataFilter filter, FactoryDivision division = FactoryDivision.OperatorStation, int maxAge = 0)
            : base(baseUrl)
        {
            Parameters.Add("prodplaceIds", "0");
            Parameters.Add("period", filter.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
            this.division = division;
        }

        protected override string UriTemplate
        {
            get { return "/MeanTime_Get/{prodplaceIds}/{period}/{format}/{maxAge}"; }
        }

        protected override void AddQueryStringParameters()
        {
            base.AddQueryStringParameters();
            QueryString.Add("group", "1");
            QueryString.Add("grouptype", ((int)division).ToString());
        }
    }
}

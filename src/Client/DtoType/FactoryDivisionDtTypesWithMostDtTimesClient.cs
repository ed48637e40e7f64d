/*
 * Requests the downtime types with the most downtime, grouped by factory division, through the
 * DTTypesWithMostDTTimes_Get path, whose placeholders match the parameter keys.
 * AddQueryStringParameters appends losstype, calcGroups and withNotesOrImprovements only when each
 * is set, then always adds group=1 and the division number as grouptype.
 */
using System.Collections.Generic;

namespace ZENDADOR.Client.DtoType
{
    using ZENDADOR.Abstract.Entities;
    using ZENDADOR.Client.Amount;
    using Auth;
    public class FactoryDivisionDtTypesWithMostDtTimesClient: ZENDADORClientBase<List<FactoryDivisionDowntimeType>>
    {

        private readonly bool requiresDtoWithinProductionCount;
        private readonly bool withNotesOrImprovements;


        /// <summary>
        /// Sent as losstype only when non-empty; nothing in this class assigns it.
        /// </summary>
        protected string LossTypes;

        private readonly FactoryDivision division;

        /// <summary>
        /// Here the default division is ProdPlace, not OperatorStation as in the other division
        /// clients, and no IAuth is accepted.
        /// </summary>
        public FactoryDivisionDtTypesWithMostDtTimesClient(string baseUrl, DataFilter filter, DTTypesWithMostDTTimesClient.DowntimeOccasionFilter dtoFilter = null, FactoryDivision division = FactoryDivision.ProdPlace, int? n = null, int maxAge = 0) : base (baseUrl)
        {
            Parameters.Add("prodplaceIds", "0");
            Parameters.Add("period", filter.ToString());
            Parameters.Add("format", "JSON");
            // A null n is sent as "0"; n = 10 is sent as "10".
            Parameters.Add("n", n.HasValue ? n.ToString() : "0");
            Parameters.Add("maxAge", maxAge.ToString());

            // Without a dtoFilter both flags stay false, so neither calcGroups nor
            // withNotesOrImprovements is added.
            if (dtoFilter != null)
            {
                requiresDtoWithinProductionCount = dtoFilter.RequiresDtoWithinProductionCount;
                withNotesOrImprovements = dtoFilter.WithNotesOrImprovements;
            }

            this.division = division;
        }
        protected override string UriTemplate
        {
            get => "/DTTypesWithMostDTTimes_Get/{prodplaceIds}/{period}/{n}/{format}/{maxAge}";
        }

        protected override void AddQueryStringParameters()
        {
            base.AddQueryStringParameters();

            if(!string.IsNullOrEmpty(LossTypes))
            {
                QueryString.Add("losstype", LossTypes);
            }

            if (requiresDtoWithinProductionCount)
            {
                QueryString.Add("calcGroups", "1");
            }

            if (withNotesOrImprovements)
            {
                QueryString.Add("withNotesOrImprovements", "1");
            }

            QueryString.Add("group", "1");
            QueryString.Add("grouptype", ((int)division).ToString());
        }
    }
}

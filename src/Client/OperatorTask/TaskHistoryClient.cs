/*
 * Requests task history. Period, format and maxAge fill the path placeholders, while prodplaceIds
 * and taskIds go into the query string only when non-empty. The DataFilter overload copies the
 * filter and passes its Period, ProdPlaceIds and Tasks to the string overload.
 */
namespace ZENDADOR.Client.OperatorTask
{
    using ZENDADOR.Services.Services.OperatorTask.TaskHistory;
    using System.Collections.Generic;

    public class TaskHistoryClient : ZENDADORClientBase<List<TaskDto>>
    {
        private readonly string prodplaceIds;
        private readonly string taskIds;

        /// <summary>
        /// Leaves Parameters empty and both id strings null.
        /// </summary>
        protected TaskHistoryClient() { }

        public TaskHistoryClient(string baseUrl, string period = "All", int maxAge = 0, string prodplaceIds = null, string taskIds = null, Zendador.Client.Auth.IAuth auth = null) : base(baseUrl, auth)
        {
            Parameters.Add("period", period);
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());

            this.prodplaceIds = prodplaceIds;
            this.taskIds = taskIds;
        }
        /// <summary>
        /// Each member is read from its own new DataFilter(filter) copy, and filter must be
        /// non-null.
        /// </summary>
        public TaskHistoryClient(string baseUrl, DataFilter filter, int maxAge = 0, Zendador.Client.Auth.IAuth auth = null) : this(baseUrl, new DataFilter(filter).Period, maxAge, new DataFilter(filter).ProdPlaceIds, new DataFilter(filter).Tasks, auth) { }

        /// <summary>
        /// Does not call base.AddQueryStringParameters, so this method adds at most these two
        /// entries.
        /// </summary>
        protected override void AddQueryStringParameters()
        {
            // Null and empty strings both leave the entry out, so the server gets no prodplaceids
            // filter.
            if (!string.IsNullOrEmpty(prodplaceIds) )
            {
                QueryString.Add("prodplaceids", prodplaceIds);
            }
            if (!string.IsNullOrEmpty(taskIds))
            {
                QueryString.Add("taskids", taskIds);
            }
        }
     
        protected override string UriTemplate { get { return "/TaskHistory_Get/{period}/{format}/{maxAge}"; } }
    }
}

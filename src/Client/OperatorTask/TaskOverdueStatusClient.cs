/*
 * Requests task overdue status for the production places given as an id string. prodplaceIds,
 * format and maxAge all fill path placeholders, and no query entries are added.
 */
namespace ZENDADOR.Client.OperatorTask
{
    using Services.Services.OperatorTask.TaskOverdueStatus;
    using System.Collections.Generic;

    public class TaskOverdueStatusClient : ZENDADORClientBase<List<TaskOverdueStatusDTO>>
    {
        protected TaskOverdueStatusClient() { }

        /// <summary>
        /// filter must be non-null; only its ProdPlaceIds is used.
        /// </summary>
        public TaskOverdueStatusClient(string baseUrl, DataFilter filter, int maxAge = 0, Zendador.Client.Auth.IAuth auth = null) : this(baseUrl, filter.ProdPlaceIds, maxAge, auth) { }

        /// <summary>
        /// maxAge has no default here, and prodplaceIds goes into the path exactly as given.
        /// </summary>
        public TaskOverdueStatusClient(string baseUrl, string prodplaceIds, int maxAge, Zendador.Client.Auth.IAuth auth = null) : base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }

        protected override string UriTemplate { get { return "/TaskOverdueStatus_Get/{prodplaceIds}/{format}/{maxAge}"; } }
    }
}

/*
 * Requests database check results as a list of DatabaseState. checkTypes chooses which checks run,
 * and firstIssueOnly sets whether to stop at the first issue. Optional prodplace ids and period
 * are kept in fields and sent as query values rather than path values.
 */
using System;
using System.Collections.Generic;
using ZENDADOR.Services.Services.Debug;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    public class DatabaseStateClient : ZENDADORClientBase<List<DatabaseState>>
    {
        /// <summary>
        /// Null by default, and kept only until AddQueryStringParameters runs.
        /// </summary>
        private readonly string prodplaceIds;
        private readonly string period;

        protected DatabaseStateClient() { }

        public DatabaseStateClient(String baseUrl, String checkTypes, bool firstIssueOnly, Int32 maxAge = 0, string prodplaceIds = null, string period = null, IAuth auth = null)
            : base(baseUrl, auth)
        {
            Parameters.Add("checkTypes", checkTypes);
            Parameters.Add("firstIssueOnly", firstIssueOnly ? "1" : "0");
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
            this.prodplaceIds = prodplaceIds;
            this.period = period;
        }

        protected override String UriTemplate
        {
            get { return "/DatabaseState_Get/{checkTypes}/{firstIssueOnly}/{format}/{maxAge}"; }
        }

        protected override void AddQueryStringParameters()
        {
            // Each optional value is added only when it is neither null nor empty, so an empty
            // string behaves the same as leaving it out.
            if (!string.IsNullOrEmpty(prodplaceIds)) QueryString.Add("prodplaceIds", prodplaceIds);
            if (!string.IsNullOrEmpty(period)) QueryString.Add("period", period);
        }
    }
}

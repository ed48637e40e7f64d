/*
 * Looks up downtime type groups by group_id and reads the reply as a list of DowntimeTypeGroupDTO.
 */
using System;
using System.Collections.Generic;

using ZENDADOR.Services.Services.DowntimeTypeGroup;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    public class DTTypeGroupClient : ZENDADORClientBase<List<DowntimeTypeGroupDTO>>
    {
        protected DTTypeGroupClient() { }

        /// <summary>
        /// As in DTTypeClient, the id precedes baseUrl, and maxAge has no default so it must be
        /// given.
        /// </summary>
        public DTTypeGroupClient(String group_id, String baseUrl, Int32 maxAge, IAuth auth = null)
			: base(baseUrl, auth)
        {
            Parameters.Add("group_id", group_id);
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }

        protected override String UriTemplate
        {
            get { return "/DTTypeGroup_Get/{group_id}/{format}/{maxAge}"; }
        }
    }
}

/*
 * Looks up downtime type information by group id and type id and reads the reply as a list of
 * DTTypeCommonInfoDTO.
 */
using System;
using System.Collections.Generic;
using ZENDADOR.Services.Services.DowntimeType;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    public class DTTypeClient : ZENDADORClientBase<List<DTTypeCommonInfoDTO>>
    {
        protected DTTypeClient() { }

        /// <summary>
        /// baseUrl comes third here, after the two ids, unlike most clients in this namespace where
        /// it is first.
        /// </summary>
        public DTTypeClient(String group_id, String type_id, String baseUrl, Int32 maxAge, IAuth auth = null)
			: base(baseUrl, auth)
        {
            Parameters.Add("group_id", group_id);
            Parameters.Add("type_id", type_id);
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }

        protected override String UriTemplate
        {
            get { return "/DTType_Get/{group_id}/{type_id}/{format}/{maxAge}"; }
        }
    }
}

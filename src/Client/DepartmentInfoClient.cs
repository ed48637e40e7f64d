/*
 * Requests department information for prodplace ids as a list of DepartmentInfoDTO. An optional
 * group flag is sent as a query value.
 */
using System;
using System.Collections.Generic;
using ZENDADOR.Services.Services.DepartmentInfo;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    public class DepartmentInfoClient : ZENDADORClientBase<List<DepartmentInfoDTO>>
    {
        private readonly bool group;

        protected DepartmentInfoClient() { }
        
        public DepartmentInfoClient(String baseUrl, DataFilter filter, Int32 maxAge = 0, Boolean group = false, IAuth auth = null)
            : this(baseUrl, filter.ProdPlaceIds, maxAge, group, auth) { }

        public DepartmentInfoClient(String baseUrl, String prodplaceIds, Int32 maxAge, Boolean group, IAuth auth = null)
            : base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
            this.group = group;
        }

        protected override String UriTemplate
        {
            get { return "/DepartmentInfo_Get/{prodplaceIds}/{format}/{maxAge}"; }
        }        

        /// <summary>
        /// Adds group=1 when the flag is true and nothing otherwise.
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

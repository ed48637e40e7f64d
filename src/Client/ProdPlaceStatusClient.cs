/*
 * Requests the status of the given production places as a list of ProdPlaceStatusDTO. The
 * constructor fills four parameters, one of them a flag for DT time, and UriTemplate places them
 * as path segments.
 */
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.ProdPlaceStatus;
using Zendador.Client.Auth;
using System.Collections.Generic;

namespace ZENDADOR.Client
{
    public class ProdPlaceStatusClient : ZENDADORClientBase<List<ProdPlaceStatusDTO>>
    {
        protected ProdPlaceStatusClient() { }
        public ProdPlaceStatusClient(string baseUrl, string prodplaceIds, bool requiresDTTime, int lifeTime, IAuth auth = null) :
            base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            // The flag is sent as "1" or "0", so true becomes "1", rather than as "True" or
            // "False".
            Parameters.Add("requiresDTTime", (requiresDTTime ? 1 : 0).ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("lifeTime", lifeTime.ToString());
        }
        protected override string UriTemplate
        {
            get
            {
                return "/ProdPlaceStatus_Get/{prodplaceIds}/{requiresDTTime}/{format}/{lifeTime}";
            }
        }
    }
}

/*
 * Requests the service version from the /Version route as a single ZENDADORVersionDTO. No route
 * values are needed, so the constructor only passes baseUrl to the base.
 */
using System;

using ZENDADOR.Services.Services.Version;

namespace ZENDADOR.Client
{
    public class ZENDADORVersionClient : ZENDADORClientBase<ZENDADORVersionDTO>
    {
        protected ZENDADORVersionClient() { }

        public ZENDADORVersionClient(String baseUrl)
			: base(baseUrl) { }

        protected override string UriTemplate
        {
            get
            {
                return "/Version";
            }
        }
    }
}

/*
 * Requests production-place counts as a list of ProdPlaceCountDTO. No place ids or period are
 * sent, only the format and lifeTime segments that UriTemplate expects.
 */
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.ProdPlaceCount;
using Zendador.Client.Auth;
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace ZENDADOR.Client
{
    public class ProdPlaceCountClient : ZENDADORClientBase<List<ProdPlaceCountDTO>>
    {
        protected ProdPlaceCountClient() { }
        public ProdPlaceCountClient(string baseUrl, int lifeTime = 0, IAuth auth = null) :
            base(baseUrl, auth)
        {
            Parameters.Add("format", "JSON");
            // With the default of 0, lifeTime is sent as "0".
            Parameters.Add("lifeTime", lifeTime.ToString());
        }
        protected override string UriTemplate
        {
            get
            {
                return "/ProdPlaceCount_Get/{format}/{lifeTime}";
            }
        }
    }
}

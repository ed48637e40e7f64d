/*
 * Base response envelope holding only the request's ResponseInfo; the parameterless constructor
 * leaves it null for serializers to fill, and ServiceResponse adds its payload members after it.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace ZENDADOR.Abstract
{
    [DataContract(Name = "Response", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Response")]
    public class Response
    {
        public Response(ResponseInfo responseInfo)
        {
            this.ResponseInfo = responseInfo;
        }

        public Response()
        {
        }

        [DataMember(Order = 1)]
        public ResponseInfo ResponseInfo { get; set; }
    }
}

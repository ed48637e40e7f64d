/*
 * Extends the response envelope with a payload that is either a typed object in Data or a raw
 * DataTable in RawData. Each filled constructor sets only one of them and leaves the other at its
 * default, and the member orders place ResponseInfo, Data and RawData in that sequence.
 */
using System.Data;
using System.Runtime.Serialization;

namespace ZENDADOR.Abstract
{
    [DataContract(Name = "ServiceResponse", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Response")]
    public class ServiceResponse<T> : Response
    {
        public ServiceResponse() { }
        public ServiceResponse(T data, ResponseInfo responseInfo) : base(responseInfo)
        {
            Data = data;
        }

        public ServiceResponse(DataTable data, ResponseInfo info) : base(info)
        {
            RawData = data;
        }

        [DataMember(Order = 2)]
        public T Data { get; set; }

        [DataMember(Order = 3)]
        public DataTable RawData { get; set; }
    }
}

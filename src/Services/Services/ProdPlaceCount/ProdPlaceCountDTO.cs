using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.ProdPlaceCount
{
    /// <summary>
    /// How many production places the service knows.
    /// </summary>
    [DataContract(Name = "ProdPlaceCount", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class ProdPlaceCountDTO
    {
        /// <summary>
        /// The data contract serializer fills the members without calling any constructor.
        /// </summary>
        protected ProdPlaceCountDTO() { }

        [DataMember(Order = 1)]
        public int Count { get; protected set; }
    }
}

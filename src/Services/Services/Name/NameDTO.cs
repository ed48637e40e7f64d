using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.Name
{
    /// <summary>
    /// The name of one entry of the reference data; Type names the id list the entry answers,
    /// e.g. "prodplaceIds".
    /// </summary>
    [DataContract(Name = "Name", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class NameDTO
    {
        /// <summary>
        /// The data contract serializer fills the members without calling any constructor.
        /// </summary>
        protected NameDTO() { }

        [DataMember(Order = 1)]
        public int Id { get; protected set; }

        [DataMember(Order = 2)]
        public string Name { get; protected set; }

        [DataMember(Order = 3)]
        public string Type { get; protected set; }
    }
}

using System.Runtime.Serialization;
using ZENDADOR.Abstract.Entities;

namespace ZENDADOR.Services.Services.FactoryStructure
{
    /// <summary>
    /// One factory division of the asked level and the production places connected to it in the
    /// period, comma-joined in ProdPlaceIds.
    /// </summary>
    [DataContract(Name = "FactoryDivisionConnections", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class FactoryDivisionConnections
    {
        /// <summary>
        /// The data contract serializer fills the members without calling any constructor.
        /// </summary>
        protected FactoryDivisionConnections() { }

        [DataMember(Order = 1)]
        public int FactoryDivisionId { get; protected set; }

        /// <summary>
        /// Sent as the enum's integer.
        /// </summary>
        [DataMember(Order = 2)]
        public FactoryDivision DivisionType { get; protected set; }

        [DataMember(Order = 3)]
        public string Name { get; protected set; }

        [DataMember(Order = 4)]
        public string ProdPlaceIds { get; protected set; }
    }
}

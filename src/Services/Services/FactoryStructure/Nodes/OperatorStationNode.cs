using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.FactoryStructure.Nodes
{
    /// <summary>
    /// An operator station of a department and its production places.
    /// </summary>
    [DataContract(Name = "OperatorStationNode", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class OperatorStationNode
    {
        /// <summary>
        /// The data contract serializer fills the members without calling any constructor.
        /// </summary>
        protected OperatorStationNode() { }

        [DataMember(Order = 1)]
        public int OperatorStation_Id { get; protected set; }

        [DataMember(Order = 2)]
        public string Name { get; protected set; }

        [DataMember(Order = 3)]
        public List<ProdPlaceNode> ProdPlaces { get; protected set; }
    }
}

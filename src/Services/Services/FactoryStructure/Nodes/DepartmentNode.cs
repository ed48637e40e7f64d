using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.FactoryStructure.Nodes
{
    /// <summary>
    /// A department of a site and its operator stations.
    /// </summary>
    [DataContract(Name = "DepartmentNode", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class DepartmentNode
    {
        /// <summary>
        /// The data contract serializer fills the members without calling any constructor.
        /// </summary>
        protected DepartmentNode() { }

        [DataMember(Order = 1)]
        public int Department_Id { get; protected set; }

        [DataMember(Order = 2)]
        public string Name { get; protected set; }

        [DataMember(Order = 3)]
        public List<OperatorStationNode> OperatorStations { get; protected set; }
    }
}

using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.FactoryStructure.Nodes
{
    /// <summary>
    /// A site of the factory tree and its departments.
    /// </summary>
    [DataContract(Name = "SiteNode", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class SiteNode
    {
        /// <summary>
        /// The data contract serializer fills the members without calling any constructor.
        /// </summary>
        protected SiteNode() { }

        [DataMember(Order = 1)]
        public int Site_Id { get; protected set; }

        [DataMember(Order = 2)]
        public string Name { get; protected set; }

        [DataMember(Order = 3)]
        public List<DepartmentNode> Departments { get; protected set; }
    }
}

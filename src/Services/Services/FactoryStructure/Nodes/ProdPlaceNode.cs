using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.FactoryStructure.Nodes
{
    /// <summary>
    /// A production place, the leaf of the factory tree.
    /// </summary>
    [DataContract(Name = "ProdPlaceNode", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class ProdPlaceNode
    {
        /// <summary>
        /// The data contract serializer fills the members without calling any constructor.
        /// </summary>
        protected ProdPlaceNode() { }

        [DataMember(Order = 1)]
        public int ProdPlace_Id { get; protected set; }

        [DataMember(Order = 2)]
        public string Name { get; protected set; }
    }
}

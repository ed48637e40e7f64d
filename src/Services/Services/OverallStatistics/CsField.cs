using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.OverallStatistics
{
    /// <summary>
    /// One custom order field (CS1 to CS14) of an order: its index, its configured name and the
    /// order's value.
    /// </summary>
    [DataContract(Name = "CsField", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class CsField
    {
        [DataMember(Order = 0)]
        public int Index { get; set; }

        [DataMember(Order = 1)]
        public string Name { get; set; }

        [DataMember(Order = 1)]
        public string Value { get; set; }

        public CsField()
        {
        }
    }
}

/*
 * Describes a downtime type group for clients: its id, name, loss type and color from DTTypeGroup,
 * plus localized loss type and group name. It does not derive from BaseDTO and has no constructor,
 * so every value is set through public setters.
 */
using ZENDADOR.Abstract.Attributes;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.DowntimeTypeGroup
{
    [DataContract(Name = "DowntimeTypeGroup", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class DowntimeTypeGroupDTO
    {
        /// <summary>
        /// Shares Order 0 with DTTypeGroup_Id, so ordering by name writes DTTypeGroup_Id first.
        /// </summary>
        [DataMember(Order = 0)]
        [DatabaseField("LocalizationEntity", "Value")]
        public string LossTypeLocalized { get; set; }

        [DataMember(Order = 0)]
        [DatabaseField("DTTypeGroup", "DTTypeGroup_Id")]
        public int DTTypeGroup_Id { get; set; }

        [DataMember(Order = 1)]
        [DatabaseField("DTTypeGroup", "DTTypeGroupName")]
        public string DTTypeGroupName { get; set; }

        [DataMember(Order = 4)]
        [DatabaseField("LocalizationEntity", "Value")]
        public string DTTypeGroupNameLocalized { get; set; }

        [DataMember(Order = 2)]
        [DatabaseField("DTTypeGroup", "LossType")]
        [DataDictionaryTerm("LossType")]
        public int LossType { get; set; }

        [DataMember(Order = 3)]
        [DatabaseField("DTTypeGroup", "Color")]
        public string Color { get; set; }
    }
}

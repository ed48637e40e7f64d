/*
 * Holds the reference data of one downtime type: its id, name, localized name, group, color and
 * loss type. Unlike the other DTOs, it has no base class and uses public auto-properties, so any
 * code can build and change it, and its Order starts at 0.
 */
using ZENDADOR.Abstract.Attributes;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.DowntimeType
{
    /// <summary>
    /// Reference data of one downtime type.
    /// </summary>
    [DataContract(Name = "DTTypeCommonInfo", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class DTTypeCommonInfoDTO
    {
        [DataMember(Order = 0)]
        [DatabaseField("DowntimeType", "DTType_Id")]
        public int DTType_Id { get; set; }

        [DataMember(Order = 1)]
        [DatabaseField("DowntimeType", "DTTypeName")]
        public string DTTypeName { get; set; }

        /// <summary>
        /// Shares the LocalizationEntity Value pair with other localized names, so the pair alone
        /// does not say which text is meant.
        /// </summary>
        [DataMember(Order = 2)]
        [DatabaseField("LocalizationEntity", "Value")]
        public string DTTypeNameLocalized { get; set; }

        [DataMember(Order = 3)]
        [DatabaseField("DowntimeType", "DTTypeGroup_Id")]
        public int DTTypeGroup_Id { get; set; }

        [DataMember(Order = 4)]
        [DatabaseField("DowntimeType", "Color")]
        public string Color { get; set; }

        /// <summary>
        /// This member alone carries both a DatabaseField pair and a DataDictionaryTerm.
        /// </summary>
        [DataMember(Order = 5)]
        [DatabaseField("DTTypeGroup", "LossType")]
        [DataDictionaryTerm("LossType")]
        public int LossType { get; set; }
    }
}

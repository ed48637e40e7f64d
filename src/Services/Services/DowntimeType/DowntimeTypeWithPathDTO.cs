using ZENDADOR.Abstract.Attributes;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.DowntimeType
{
    /// <summary>
    /// A downtime type with the categories it belongs to, one element of
    /// DTTypesWithMostFrequencyFilteredDTO.DowntimeTypes.
    /// </summary>
    [DataContract(Name = "DowntimeTypeWithPath", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class DowntimeTypeWithPathDTO
    {
        [DataMember(Order = 0)]
        [DatabaseField("DowntimeType", "DTType_Id")]
        public int DTTypeId { get; set; }

        [DataMember(Order = 1)]
        [DatabaseField("DowntimeType", "DTTypeName")]
        public string DTTypeName { get; set; }

        [DataMember(Order = 2)]
        [DatabaseField("LocalizationEntity", "Value")]
        public string DTTypeNameLocalized { get; set; }

        [DataMember(Order = 3)]
        [DatabaseField("DowntimeType", "DTTypeGroup_Id")]
        public int? DTTypeGroupId { get; set; }

        [DataMember(Order = 4)]
        [DatabaseField("DowntimeType", "Color")]
        public string Color { get; set; }

        /// <summary>
        /// Categories joined with a backslash, in the form "A\B", without the type's own name.
        /// </summary>
        [DataMember(Order = 5)]
        [Term("Lists all the categories the downtime type belongs to up to the root category. Separator for categories \\.")]
        public string Path { get; set; }

        [DataMember(Order = 6)]
        [Term("Count of stops of this DowntimeType")]
        public long DTOCount { get; set; }
    }
}

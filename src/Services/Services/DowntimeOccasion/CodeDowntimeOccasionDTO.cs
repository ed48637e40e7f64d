/*
 * Reply to coding a downtime occasion, mapped field by field to DowntimeOccasion columns, with
 * public setters and the default constructor.
 */
using ZENDADOR.Abstract.Attributes;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.DowntimeOccasion
{
    /// <summary>
    /// The service's reply to coding a downtime occasion: the occasion as it was coded.
    /// </summary>
    [DataContract(Name = "CodeDowntimeOccasion", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class CodeDowntimeOccasionDTO
    {
        /// <summary>
        /// It mirrors the request's occasion id, type id, notes and improvements; the user name,
        /// password and culture are not echoed.
        /// </summary>
        [DataMember(Order = 0)]
        [DatabaseField("DowntimeOccasion", "DTOccasion_Id")]
        public int DTOccasion_Id { get; set; }

        [DataMember(Order = 1)]
        [DatabaseField("DowntimeOccasion", "DTType_Id")]
        public int DTType_Id { get; set; }

        [DataMember(Order = 2)]
        [DatabaseField("DowntimeOccasion", "Notes")]
        public string Notes { get; set; }

        [DataMember(Order = 3)]
        [DatabaseField("DowntimeOccasion", "Improvements")]
        public string Improvements { get; set; }
    }
}

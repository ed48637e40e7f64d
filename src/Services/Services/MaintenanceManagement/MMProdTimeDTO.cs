/*
 * Carries planned production time for one machine in the maintenance-management contract. It adds
 * its members on top of the keys that BaseDTO receives through the constructor. Only the keyed
 * constructor is public; the parameterless one is protected, so outside code must supply the keys.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.MaintenanceManagement
{
    [DataContract(Name = "MMProdTime", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class MMProdTimeDTO : BaseDTO
    {
        protected MMProdTimeDTO() { }

        public MMProdTimeDTO(int prodplaceId, string impMachineId, string maintSysExternalId, System.TimeZoneInfo zone)
            : base(prodplaceId, impMachineId, maintSysExternalId, zone)
        { }

        /// <summary>
        /// Order 0 writes the place name first among this class's own members, before ImpMachineId
        /// and the two time values.
        /// </summary>
        [DataMember(Order = 0)]
        [DatabaseField("ProdPlace", "ProdPlaceDes")]
        public string ProdPlaceName { get; set; }

        [DataMember(Order = 1)]
        [Term("Machine Id")]
        public string ImpMachineId { get; set; }

        [DataMember(Order = 2)]
        [Term("Theoretically available Planned Production Time  (@timeunit)")]
        public double TotalProdTime { get; set; }

        [DataMember(Order = 3)]
        [Term("[Planned Production Time] (@timeunit)")]
        public double ProdTime { get; set; }
    }
}

/*
 * Describes one department for service clients: its id, name and color from the Department table,
 * plus counts of the operator stations and production places on it. Identity and time zone go to
 * BaseDTO through the constructor, while the department fields have public setters and are filled
 * after construction.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.DepartmentInfo
{
    [DataContract(Name = "DepartmentInfo", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class DepartmentInfoDTO : BaseDTO
    {
        protected DepartmentInfoDTO()
        {
        }

        public DepartmentInfoDTO(int prodplaceId,
                                string impMachineId,
                                string maintSysExternalId,
                                TimeZoneInfo zone)
            : base(prodplaceId, impMachineId, maintSysExternalId, zone)
        {   }

        [DataMember(Order = 1)]
        [DatabaseField("Department", "Department_Id")]
        public int Department_Id { get; set; }

        [DataMember(Order = 2)]
        [DatabaseField("Department", "Name")]
        public string Name { get; set; }

        /// <summary>
        /// Color is kept as a long here, whereas DowntimeTypeGroupDTO keeps its color as a string.
        /// </summary>
        [DataMember(Order = 3)]
        [DatabaseField("Department", "Color")]
        public long Color { get; set; }

        [DataMember(Order = 4)]
        [Term("Count of OperatorStations on Department")]
        public int OperatorStationCount { get; set; }

        [DataMember(Order = 5)]
        [Term("Count of ProdPlaces on Department")]
        public int ProdplaceCount { get; set; }
    }
}

/*
 * Defines the wire shapes for operator-station lookups. A collection object carries a ProdPlaceIDs
 * string and a list of stations. Each station carries its department, its own ProdPlaceIDs string
 * and a list of prod-place entries. Each prod-place entry repeats its station and department
 * fields next to its own ID and name. The types only hold data and are exchanged through
 * data-contract serialization under the contract names and namespace in their attributes, not
 * their class names.
 */
using ZENDADOR.Abstract.Attributes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.OperatorStationInfo
{
    /// <summary>
    /// The contract Name drops the DTO suffix, so clients see "OperatorStationCollectionInfo".
    /// Renaming the class leaves the wire format as it is, but changing Name or Namespace changes
    /// what clients receive.
    /// </summary>
    [Serializable]
    [DataContract(Name = "OperatorStationCollectionInfo", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class OperatorStationCollectionInfoDTO
    {
        [DataMember(Order = 0)]
        [Term("Connected Prodplaces")]
        public string ProdPlaceIDs { get; set; }

        [DataMember(Order = 1)]
        [Term("ProdPlaces grouped by OperatorStations")]
        public List<OperatorStationInfoDTO> OperatorStations { get; set; }

        /// <summary>
        /// DataContractSerializer does not run constructors when deserializing, so defaults added
        /// here would apply only to instances created with new.
        /// </summary>
        public OperatorStationCollectionInfoDTO()
        {
        }
    }

    [Serializable]
    [DataContract(Name = "OperatorStationInfo", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class OperatorStationInfoDTO
    {
        /// <summary>
        /// Members that share an Order are emitted alphabetically, so these three Order 0 members
        /// go out as OperatorStationID, TimeZoneId, UtcOffsetSeconds.
        /// </summary>
        [DataMember(Order = 0)]
        public int? UtcOffsetSeconds { get; set; }

        [DataMember(Order = 0)]
        public string TimeZoneId { get; set; }

        [DataMember(Order = 0)]
        public int OperatorStationID { get; set; }

        [DataMember(Order = 1)]
        public string OperatorStationName { get; set; }

        [DataMember(Order = 2)]
        public int DepartmentID { get; set; }

        [DataMember(Order = 3)]
        public string DepartmentName { get; set; }

        [DataMember(Order = 4)]
        public string ProdPlaceIDs { get; set; }

        [DataMember(Order = 5)]
        public List<ProdPlaceInfoDTO> ProdPlaces { get; set; }

        /// <summary>
        /// HasActiveOrder and SupportsMultipleOrders share Order 6, so they are sorted by name and
        /// HasActiveOrder comes first.
        /// </summary>
        [DataMember(Order = 6)]
        public bool HasActiveOrder { get; set; }

        [DataMember(Order = 6)]
        public bool SupportsMultipleOrders { get; set; }

        public OperatorStationInfoDTO()
        {
        }
    }

    [Serializable]
    [DataContract(Name = "ProdPlaceInfo", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class ProdPlaceInfoDTO
    {
        /// <summary>
        /// Numbering starts at 1 here, while the station class starts at 0; the serializer uses
        /// only the relative order, so both work the same way.
        /// </summary>
        [DataMember(Order = 1)]
        public int OperatorStationID { get; set; }

        [DataMember(Order = 2)]
        public string OperatorStationName { get; set; }

        [DataMember(Order = 3)]
        public int DepartmentID { get; set; }

        [DataMember(Order = 4)]
        public string DepartmentName { get; set; }

        [DataMember(Order = 5)]
        public string OSProdPlaceIds { get; set; }

        [DataMember(Order = 6)]
        public int ProdPlaceID { get; set; }

        [DataMember(Order = 7)]
        public string ProdPlaceName { get; set; }

        [DataMember(Order = 8)]
        public bool HasActiveOrder { get; set; }

        [DataMember(Order = 9)]
        public bool SupportsMultipleOrders { get; set; }

        public ProdPlaceInfoDTO()
        {
        }
    }
}

/*
 * Describes the CS field data exchanged per operator station. One type marks which CS fields a
 * station uses as an array of flags, and another lists historical values, each tied to an optional
 * order and an update time. CSValue keeps its DateTime out of the contract and sends it through a
 * private string property. The wire format of Updated is therefore whatever
 * ZendadorDateTimeSerialization writes and parses.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.OrderCs
{
    [DataContract(Name = "CSValue", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class CSValue
    {
        [DataMember(Order = 0)]
        public int? Order_Id { get; set; }

        [DataMember(Order = 1)]
        public string Value { get; set; }

        /// <summary>
        /// Updated has no DataMember, so it reaches the wire only through the private string
        /// property below. Both directions use the same helper pair, which must stay consistent for
        /// a written value to read back the same.
        /// </summary>
        public DateTime Updated { get; set; }

        /// <summary>
        /// This member has a Name but no Order, and unordered members are emitted first, so it goes
        /// out before Order_Id and Value.
        /// </summary>
        [DataMember(Name = "Updated")]
        private string UpdatedForSerialization
        {
            get { return ZendadorDateTimeSerialization.DateTimeToString(Updated); }
            set { Updated = ZendadorDateTimeSerialization.StringToDateTime(value); }
        }

        public CSValue()
        {
        }
    }

    [DataContract(Name = "OperatorStationUsedOrderCs", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class OperatorStationUsedOrderCsDTO
    {
        [DataMember(Order = 0)]
        public int? UtcOffsetSeconds { get; set; }

        [DataMember(Order = 0)]
        public string TimeZoneId { get; set; }

        /// <summary>
        /// The DatabaseField attributes only record the source table and column; nothing in this
        /// type reads them.
        /// </summary>
        [DataMember(Order = 0)]
        [DatabaseField("OperatorStation", "OperatorStation_Id")]
        public int OperatorStation_Id { get; set; }

        /// <summary>
        /// Bit mask of used Cs fields
        /// </summary>
        [DataMember(Order = 1)]
        [Term("Bit mask of used CS fields")]
        [DatabaseField("OperatorStation_UsedOrdersCS", "IsCsXUsed")]
        public bool[] UsedCS { get; set; }

        public OperatorStationUsedOrderCsDTO()
        {
        }
    }

    [DataContract(Name = "OrderCSHistoricalValues", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class OrderCSHistoricalValuesDTO
    {
        [DataMember(Order = 0)]
        public int? UtcOffsetSeconds { get; set; }

        [DataMember(Order = 0)]
        public string TimeZoneId { get; set; }

        [DataMember(Order = 0)]
        [DatabaseField("OperatorStation", "OperatorStation_Id")]
        public int OperatorStation_Id { get; set; }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "Order_Id")]
        public int? CurrentOrder_Id { get; set; }

        /// <summary>
        /// Each CSValue carries its own nullable Order_Id. Nothing here ties those IDs to
        /// CurrentOrder_Id, or filters or sorts the array.
        /// </summary>
        [DataMember(Order = 2)]
        [DatabaseField("Orders_CS_History", "NewValue")]
        public CSValue[] Values { get; set; }

        public OrderCSHistoricalValuesDTO()
        {
        }
    }

}

/*
 * Describes a summary of a production place and its current order, as returned to service callers.
 * Each public property pairs a DataMember, which fixes its wire position, with a DatabaseField
 * naming its source table and column. The constructor passes four values to BaseDTO. StartTime
 * reaches the wire only as a string, through a private property that converts with inherited
 * helpers.
 */
using System;
using System.Runtime.Serialization;
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Abstract.Attributes;

namespace ZENDADOR.Services.Services.OrderInfo
{
    /// <summary>
    /// Clients see the contract Name and Namespace, not the class name, so renaming the class
    /// leaves the wire format unchanged but editing either value does not.
    /// </summary>
    [DataContract(Name = "OrderInfo", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class OrderInfoDTO :  BaseDTO
    {
        #region Initialization

        protected OrderInfoDTO() { }
        public OrderInfoDTO(int prodplaceId, string impMachineId, string maintSysExternalId, TimeZoneInfo zone) : base(prodplaceId, impMachineId, maintSysExternalId, zone) { }

        #endregion

        #region Fields

        [DataMember(Order = 1)]
        [DatabaseField("ProdPlace", "ProdPlaceDes")]
        public string ProdPlaceDes { get; set; }

        [DataMember(Order = 2)]
        [DatabaseField("ProdPlace", "Description")]
        public string Description { get; set; }
       
        [DataMember(Order = 3)]
        [DatabaseField("Orders", "Order_Id")]
        public int Order_Id { get; set; }

        [DataMember(Order = 4)]
        [DatabaseField("Orders", "Notes")]
        public string Notes { get; set; }

        /// <summary>
        /// The property names AvailabilityGoal, OrderNumber and ArticleNumber differ from their
        /// columns; only the DatabaseField attribute links each to its column.
        /// </summary>
        [DataMember(Order = 5)]
        [DatabaseField("ProdPlace", "GoalPrc")]
        public double AvailabilityGoal { get; set; }

        [DataMember(Order = 6)]
        [DatabaseField("ProdPlace", "OEEGoal")]
        public double OEEGoal { get; set; }

        [DataMember(Order = 7)]
        [DatabaseField("Orders", "Order_No")]
        public string OrderNumber { get; set; }

        [DataMember(Order = 8)]
        [DatabaseField("Orders", "ProductNo")]
        public string ArticleNumber { get; set; }

        [DataMember(Order = 9)]
        [DatabaseField("Orders", "EstimatedAmount")]
        [DataDictionaryTerm("Planned Amount")]
        public double? EstimatedAmount { get; set; }

        [DataMember(Order = 10)]
        [DatabaseField("Orders", "OpUnitTime")]
        public double OpUnitTime { get; set; }

        [DataMember(Order = 11)]
        [DatabaseField("Orders", "RiggTime")]
        public long RiggTime { get; set; }

        /// <summary>
        /// Carries no DataMember, so the DateTime? itself is never serialized; only the string
        /// wrapper below is.
        /// </summary>
        [DatabaseField("Orders", "StartTime")]
        public DateTime? StartTime { get; set; }

        /// <summary>
        /// No Order is set, so StartTime is written before all ordered members, not in its apparent
        /// position before Order 13.
        /// </summary>
        [DataMember(Name = "StartTime")]
        private string StartTimeForSerialization
        {
            // Converts on every read, and every write overwrites StartTime, so no separate string
            // is stored.
            get { return DateTimeNullableToString(StartTime); }
            set { StartTime = StringToDateTimeNullable(value); }
        }

        [DataMember(Order = 13)]
        [DatabaseField("Orders", "ProductDes")]
        public string ProductDescription { get; set; }

        /// <summary>
        /// Five members share Order 32, so they follow Order 13 and are sorted by name, not by
        /// declaration: Department_Id, DivisionType, FactoryDivisionId, OperatorStation_Id,
        /// Site_Id.
        /// </summary>
        [DataMember(Order = 32)]
        [DatabaseField("OperatorStation", "OperatorStation_Id")]
        public int OperatorStation_Id { get; set; }

        [DataMember(Order = 32)]
        [DatabaseField("Department", "Department_Id")]
        public int Department_Id { get; set; }
        
        [DataMember(Order = 32)]
        [DatabaseField("Site", "Site_Id")]
        public int Site_Id { get; set; }

        [DataMember(Order = 32)]
        public FactoryDivision DivisionType { get; set; }

        [DataMember(Order = 32)]
        public int FactoryDivisionId { get; set; }


        #endregion
    }
}

/*
 * Carries one order batch summary for a period as a data contract whose values are filled through
 * public setters after construction; the constructor only hands production-place, machine, period
 * and zone arguments to BaseDTOForPeriod. Identifiers, numbers and flags are serialized with
 * explicit DataMember orders, while each nullable DateTime property is left out of the contract
 * and sent through a private string property of the same public name that converts with the
 * inherited DateTimeNullableToString and StringToDateTimeNullable helpers. No value is computed
 * here; the Term attributes only describe how values such as Duration or BatchCount are meant to
 * be derived, and callers must set them.
 */
using System;
using System.Runtime.Serialization;
using ZENDADOR.Abstract.Entities;


namespace ZENDADOR.Services.Services.OrderInfo
{
    [DataContract(Name = "OrderBatch", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class OrderBatchDTO : BaseDTOForPeriod
    {
        protected OrderBatchDTO()
        { }

        /// <summary>
        /// Only the base values are set; every property declared below keeps its default, such as
        /// 0, false or null, until a caller assigns it.
        /// </summary>
        public OrderBatchDTO(int prodplaceId, string impMachineId, string maintSysExternalId, long? periodKeyId, TimeZoneInfo zone)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        { }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("ProdPlace", "ProdPlaceDes")]
        public string ProdPlaceDescription { get; set; }

        [DataMember(Order = 2)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("Orders", "OperatorStation_Id")]
        public int OperatorStation_Id { get; set; }

        /// <summary>
        /// Nothing in this class derives Duration from BeginTime and EndTime or from the cropped
        /// times; it holds whatever long the caller sets.
        /// </summary>
        [DataMember(Order = 7)]
        [ZENDADOR.Abstract.Attributes.Term("Order duration within {period}")]
        public long Duration { get; set; }

        [DataMember(Order = 8)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("Orders", "Order_Id")]
        public long Order_Id { get; set; }

        [DataMember(Order = 9)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("Orders", "Order_No")]
        public string OrderNumber { get; set; }

        [DataMember(Order = 10)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("Orders", "Article_Id")]
        public int? Article_Id { get; set; }

        [DataMember(Order = 11)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("Orders", "ProductNo")]
        public string ProductNumber { get; set; }

        [DataMember(Order = 12)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("Orders", "ProductDes")]
        public string ProductDescription { get; set; }

        [DataMember(Order = 13)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("OrderBatch", "BatchNumber")]
        public int BatchNumber { get; set; }

        /// <summary>
        /// Not computed from BatchNumber here, so a caller can set a BatchCount smaller than
        /// BatchNumber without any error.
        /// </summary>
        [DataMember(Order = 14)]
        [ZENDADOR.Abstract.Attributes.Term("max(BatchNumber) on this Order")]
        public int BatchCount { get; set; }

        [DataMember(Order = 15)]
        [ZENDADOR.Abstract.Attributes.DataDictionaryTerm("Approved Amount")]
        public double ApprovedAmount { get; set; }

        [DataMember(Order = 16)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("Orders", "EstimatedAmount")]
        public double PlannedAmount { get; set; }

        [DataMember(Order = 17)]
        [ZENDADOR.Abstract.Attributes.DataDictionaryTerm("Scrapped Amount")]
        public double ScrappedAmount { get; set; }

        /// <summary>
        /// IsFirstOrderBatch, IsLastOrderBatch and IsActive are plain flags with no link to
        /// BatchNumber, BatchCount or BatchEndTime; keeping them consistent is the caller's job.
        /// </summary>
        [DataMember(Order = 18)]
        [ZENDADOR.Abstract.Attributes.Term("Is first batch on Order")]
        public bool IsFirstOrderBatch { get; set; }

        [DataMember(Order = 19)]
        [ZENDADOR.Abstract.Attributes.Term("Is last batch on Order")]
        public bool IsLastOrderBatch { get; set; }

        [DataMember(Order = 20)]
        [ZENDADOR.Abstract.Attributes.Term("Is active OrderBatch (OrdeBatch.EndTime = null)")]
        public bool IsActive { get; set; }

        [DataMember(Order = 23)]
        [ZENDADOR.Abstract.Attributes.DataDictionaryTerm("Produced Amount")]
        public double BatchProduced { get; set; }

        [DataMember(Order = 24)]
        [ZENDADOR.Abstract.Attributes.DataDictionaryTerm("Scrapped Amount")]
        public double BatchScrapped { get; set; }



        /// <summary>
        /// Has no DataMember, so it is not serialized itself; its value reaches the output only
        /// through BeginTimeForSerialization.
        /// </summary>
        [ZENDADOR.Abstract.Attributes.DatabaseField("Orders", "StartTime")]
        public DateTime? BeginTime { get; set; }

        /// <summary>
        /// DataMember Name makes this private wrapper appear as BeginTime; having no Order, it is
        /// written before every ordered member. Reading a message calls the setter, which replaces
        /// BeginTime with the parsed value.
        /// </summary>
        [DataMember(Name = "BeginTime")]
        private string BeginTimeForSerialization
        {
            get { return DateTimeNullableToString(BeginTime); }
            set { BeginTime = StringToDateTimeNullable(value); }
        }

        [ZENDADOR.Abstract.Attributes.DatabaseField("Orders", "EndTime")]
        public DateTime? EndTime { get; set; }

        [DataMember(Name = "EndTime")]
        private string EndTimeForSerialization
        {
            get { return DateTimeNullableToString(EndTime); }
            set { EndTime = StringToDateTimeNullable(value); }
        }

        /// <summary>
        /// Begin_cropped and End_cropped are separate from BeginTime and EndTime and are not
        /// derived from them here; the caller supplies the cropped values.
        /// </summary>
        [ZENDADOR.Abstract.Attributes.Term("StartTime cropped by {period}")]
        public DateTime? Begin_cropped { get; set; }

        [DataMember(Name = "Begin_cropped")]
        private string Begin_croppedForSerialization
        {
            get { return DateTimeNullableToString(Begin_cropped); }
            set { Begin_cropped = StringToDateTimeNullable(value); }
        }

        [ZENDADOR.Abstract.Attributes.Term("EndTime cropped by {period}")]
        public DateTime? End_cropped { get; set; }

        [DataMember(Name = "End_cropped")]
        private string End_croppedForSerialization
        {
            get { return DateTimeNullableToString(End_cropped); }
            set { End_cropped = StringToDateTimeNullable(value); }
        }

        [ZENDADOR.Abstract.Attributes.DatabaseField("OrderBatch", "StartTime")]
        public DateTime? BatchStartTime { get; set; }

        [DataMember(Name = "BatchStartTime")]
        private string BatchStartTimeForSerialization
        {
            get { return DateTimeNullableToString(BatchStartTime); }
            set { BatchStartTime = StringToDateTimeNullable(value); }
        }

        [ZENDADOR.Abstract.Attributes.DatabaseField("OrderBatch", "EndTime")]
        public DateTime? BatchEndTime { get; set; }

        [DataMember(Name = "BatchEndTime")]
        private string BatchEndTimeForSerialization
        {
            get { return DateTimeNullableToString(BatchEndTime); }
            set { BatchEndTime = StringToDateTimeNullable(value); }
        }
    }
}

/*
 * Holds one order batch record as a data contract: production place, operator station, order and
 * batch keys, produced, approved and scrapped amounts, and order and batch details such as times,
 * counts and weights. The public constructor takes every value at once, hands the
 * production-place, machine, period and zone arguments to BaseDTOForPeriod, and copies the rest
 * unchanged into private fields. Each field is exposed by a property with a public getter and a
 * protected setter, marked DataMember(Order = 1) and tagged with either a DatabaseField table and
 * column pair or a DataDictionaryTerm. No value is computed, converted or checked in this class,
 * so every rule about the data must be kept by whoever builds it.
 */
using System;
using System.Runtime.Serialization;
using ZENDADOR.Abstract.Entities;

namespace ZENDADOR.Services.Services.OrderInfo
{
    /// <summary>
    /// The contract name and namespace, not the CLR class name, identify this type when serialized,
    /// so renaming either changes the contract that readers must match; members declared in
    /// BaseDTOForPeriod are written before the ones declared here.
    /// </summary>
    [DataContract(Name = "OrderBatch", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class OrderBatch : BaseDTOForPeriod
    {
        #region Member variables
        /// <summary>
        /// Backs ProdplaceName, tagged with the ProdPlace table's ProdPlaceDesc column; the
        /// constructor stores whatever string it gets, null included.
        /// </summary>
        private string ppName;
        private int osId;
        private string osName;
        /// <summary>
        /// order_Id and orderBatch_Id are plain ints with no null state, so 0 is stored like any
        /// other key and nothing here checks that the batch belongs to the order.
        /// </summary>
        private int order_Id;
        private int orderBatch_Id;
        /// <summary>
        /// The six float amounts come in pairs, a plain value and an Oee value for produced,
        /// approved and scrapped; each pair member is a separate constructor argument, so nothing
        /// ties one to the other.
        /// </summary>
        private float producedAmount;
        private float producedAmountOee;
        private float approvedAmount;
        private float approvedAmountOee;
        private float scrappedAmount;
        private float scrappedAmountOee;
        /// <summary>
        /// Fields from oActive through oEndTime back properties tagged with columns of the Orders
        /// table.
        /// </summary>
        private bool oActive;
        private bool oCompleted;
        private float oAmountPerPulseStart;
        private float oAmountPerUnit;
        /// <summary>
        /// The only nullable number among the Orders values; null means no factor was supplied and
        /// stays distinct from 0.
        /// </summary>
        private float? oAmountPerScrapFactor;
        private DateTime? oStartTime;
        private DateTime? oEndTime;
        /// <summary>
        /// Fields from bAmountPlanned through bWeight back properties tagged with OrderBatch
        /// columns; each field type matches its constructor parameter and property type one to one,
        /// so changing one means changing all three.
        /// </summary>
        private int? bAmountPlanned;
        private decimal? bBatchLeft;
        private int bBatchNumber;
        private DateTime? bStartTime;
        private DateTime? bEndTime;
        private DateTime? bStartTimePlanned;
        private DateTime? bEndTimePlanned;
        private bool? bExportStatus;
        private int bMaterialInputs;
        private float? bNumberOfPersons;
        private int? bPallet_Id;
        /// <summary>
        /// bProduced and bScrapped are decimal? and independent of the float producedAmount and
        /// scrappedAmount fields; a caller may fill one set and leave the other at null or 0.
        /// </summary>
        private decimal? bProduced;
        private string bReferenceNumber;
        private decimal? bScrapped;
        private int bUserId;
        private decimal? bWeight;
        /// <summary>
        /// cs1 to cs4 back CS1 to CS4, tagged with the OrderBatch_CS table; they are opaque strings
        /// to this class.
        /// </summary>
        private string cs1;
        private string cs2;
        private string cs3;
        private string cs4;
        #endregion

        #region Constructors
        /// <summary>
        /// Protected, so outside code cannot create an instance with every field left at its
        /// default; subclasses can still chain to it.
        /// </summary>
        protected OrderBatch()
        {}

        /// <summary>
        /// Initializes a new instance of the <see cref="OrderBatch"/> class.
        /// </summary>
        /// <param name="prodplaceId">The prodplace identifier.</param>
        /// <param name="impMachineId">The imp machine identifier.</param>
        /// <param name="maintSysExternalId">The maint sys external identifier.</param>
        /// <param name="periodKeyId">The period key identifier.</param>
        /// <param name="zone">The zone.</param>
        /// <param name="ppName">Prodplace name</param>
        /// <param name="osName">Name of the os.</param>
        /// <param name="order_Id">The order_ identifier.</param>
        /// <param name="orderBatch_Id">The order batch_ identifier.</param>
        /// <param name="producedAmount">The produced amount.</param>
        /// <param name="producedAmountOee">The produced amount oee.</param>
        /// <param name="approvedAmount">The approved amount.</param>
        /// <param name="approvedAmountOee">The approved amount oee.</param>
        /// <param name="scrappedAmount">The scrapped amount.</param>
        /// <param name="scrappedAmountOee">The scrapped amount oee.</param>
        /// <param name="oActive">if set to <c>true</c> [o active].</param>
        /// <param name="oCompleted">if set to <c>true</c> [o completed].</param>
        /// <param name="oAmountPerPulseStart">The o amount per pulse start.</param>
        /// <param name="oAmountPerUnit">The o amount per unit.</param>
        /// <param name="oAmountPerScrapFactor">The o amount per scrap factor.</param>
        /// <param name="oStartTime">The o start time.</param>
        /// <param name="oEndTime">The o end time.</param>
        /// <param name="bAmountPlanned">The b amount planned.</param>
        /// <param name="bBatchLeft">The b batch left.</param>
        /// <param name="bBatchNumber">The b batch number.</param>
        /// <param name="bStartTime">The b start time.</param>
        /// <param name="bEndTime">The b end time.</param>
        /// <param name="bStartTimePlanned">The b start time planned.</param>
        /// <param name="bEndTimePlanned">The b end time planned.</param>
        /// <param name="bExportStatus">The b export status.</param>
        /// <param name="bMaterialInputs">The b material inputs.</param>
        /// <param name="bNumberOfPersons">The b number of persons.</param>
        /// <param name="bPallet_Id">The b pallet_ identifier.</param>
        /// <param name="bProduced">The b produced.</param>
        /// <param name="bReferenceNumber">The b reference number.</param>
        /// <param name="bScrapped">The b scrapped.</param>
        /// <param name="bUserId">The b user identifier.</param>
        /// <param name="bWeight">The b weight.</param>
        /// <param name="cs1">The cs1.</param>
        /// <param name="cs2">The cs2.</param>
        /// <param name="cs3">The cs3.</param>
        /// <param name="cs4">The cs4.</param>
        public OrderBatch(int prodplaceId,
            string impMachineId,
            string maintSysExternalId,
            long? periodKeyId,
            TimeZoneInfo zone,
            string ppName,
            int osId,
            string osName,
            int order_Id,
            int orderBatch_Id,
            float producedAmount,
            float producedAmountOee,
            float approvedAmount,
            float approvedAmountOee,
            float scrappedAmount,
            float scrappedAmountOee,
            bool oActive,
            bool oCompleted,
            float oAmountPerPulseStart,
            float oAmountPerUnit,
            float? oAmountPerScrapFactor,
            DateTime? oStartTime,
            DateTime? oEndTime,
            int? bAmountPlanned,
            decimal? bBatchLeft,
            int bBatchNumber,
            DateTime? bStartTime,
            DateTime? bEndTime,
            DateTime? bStartTimePlanned,
            DateTime? bEndTimePlanned,
            bool? bExportStatus,
            int bMaterialInputs,
            float? bNumberOfPersons,
            int? bPallet_Id,
            decimal? bProduced,
            string bReferenceNumber,
            decimal? bScrapped,
            int bUserId,
            decimal? bWeight,
            string cs1,
            string cs2,
            string cs3,
            string cs4)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {
            // ProdPlaceTable
            this.ppName = ppName;

            #region OrderBatch
            // OperatorStation
            this.osId = osId;
            this.osName = osName;
            // Orders
            this.order_Id = order_Id;
            // OrderBatch
            this.orderBatch_Id = orderBatch_Id;
            #endregion

            #region OEE
            // Amounts are copied as given; a negative value, NaN or an Oee figure larger than its
            // plain counterpart passes through untouched.
            this.producedAmount = producedAmount;
            this.producedAmountOee = producedAmountOee;
            this.approvedAmount = approvedAmount;
            this.approvedAmountOee = approvedAmountOee;
            this.scrappedAmount = scrappedAmount;
            this.scrappedAmountOee = scrappedAmountOee;
            #endregion

            #region Orders
            // Orders
            this.oActive = oActive;
            this.oCompleted = oCompleted;
            this.oAmountPerPulseStart = oAmountPerPulseStart;
            this.oAmountPerUnit = oAmountPerUnit;
            // Stored as null when the caller has no scrap factor; no default value is substituted.
            this.oAmountPerScrapFactor = oAmountPerScrapFactor;
            // Order times are stored without conversion; zone goes only to the base constructor,
            // so any time-zone handling of these values happens outside this constructor.
            this.oStartTime = oStartTime;
            this.oEndTime = oEndTime;
            #endregion

            #region OrderBatch
            this.bAmountPlanned = bAmountPlanned;
            this.bBatchLeft = bBatchLeft;
            this.bBatchNumber = bBatchNumber;
            // Actual and planned batch times are separate arguments; nothing checks that a start
            // precedes its end or that actual times fall inside the planned window.
            this.bStartTime = bStartTime;
            this.bEndTime = bEndTime;
            this.bStartTimePlanned = bStartTimePlanned;
            this.bEndTimePlanned = bEndTimePlanned;
            // Kept as a three-state value: true, false and null all survive unchanged.
            this.bExportStatus = bExportStatus;
            this.bMaterialInputs = bMaterialInputs;
            this.bNumberOfPersons = bNumberOfPersons;
            this.bPallet_Id = bPallet_Id;
            this.bProduced = bProduced;
            this.bReferenceNumber = bReferenceNumber;
            this.bScrapped = bScrapped;
            this.bUserId = bUserId;
            this.bWeight = bWeight;
            #endregion

            #region OrderBatch_CS
            // All four CS arguments share the type string, so swapped arguments at a call site
            // compile and are stored as passed.
            this.cs1 = cs1;
            this.cs2 = cs2;
            this.cs3 = cs3;
            this.cs4 = cs4;
            #endregion
        }
        #endregion

        /// <summary>
        /// Every property here shares DataMember Order 1, so DataContractSerializer writes them
        /// after the base-class members, sorted alphabetically by member name within that order;
        /// the declaration order below has no effect on the output.
        /// </summary>
        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("ProdPlace", "ProdPlaceDesc")]
        public string ProdplaceName
        {
            get { return ppName; }
            // Setters are protected throughout, so outside code can only read a value once the
            // constructor has set it.
            protected set { ppName = value; }
        }

        /// <summary>
        /// OperatorStationId and OperatorStationName are both tagged with the OperatorStation table
        /// and are filled from separate constructor arguments, so they are not checked against each
        /// other.
        /// </summary>
        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("OperatorStation", "OperatorStation_Id")]
        public int OperatorStationId
        {
            get { return osId; }
            protected set { osId = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("OperatorStation", "Name")]
        public string OperatorStationName
        {
            get { return osName; }
            protected set { osName = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("Orders", "Order_Id")]
        public int OrderId
        {
            get { return order_Id; }
            protected set { order_Id = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("OrderBatch", "OrderBatch_Id")]
        public int OrderBatchId
        {
            get { return orderBatch_Id; }
            protected set { orderBatch_Id = value; }
        }

        /// <summary>
        /// The amount properties carry a DataDictionaryTerm instead of a DatabaseField, so no
        /// single table column is named for them; they return whatever float the constructor
        /// received.
        /// </summary>
        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DataDictionaryTerm("Produced Amount")]
        public float ProducedAmount
        {
            get { return producedAmount; }
            protected set { producedAmount = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DataDictionaryTerm("Produced Amount OEE")]
        public float ProducedAmountOee
        {
            get { return producedAmountOee; }
            protected set { producedAmountOee = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DataDictionaryTerm("Approved Amount")]
        public float ApprovedAmount
        {
            get { return approvedAmount; }
            protected set { approvedAmount = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DataDictionaryTerm("Approved Amount OEE")]
        public float ApprovedAmountOee
        {
            get { return approvedAmountOee; }
            protected set { approvedAmountOee = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DataDictionaryTerm("Scrapped Amount")]
        public float ScrappedAmount
        {
            get { return scrappedAmount; }
            protected set { scrappedAmount = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DataDictionaryTerm("Scrapped Amount OEE")]
        public float ScrappedAmountOee
        {
            get { return scrappedAmountOee; }
            protected set { scrappedAmountOee = value; }
        }

        /// <summary>
        /// Active and Completed are independent bools from Orders columns of the same names; both
        /// may be true or both false, since nothing enforces one state.
        /// </summary>
        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("Orders", "Active")]
        public bool Active
        {
            get { return oActive; }
            protected set { oActive = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("Orders", "Completed")]
        public bool Completed
        {
            get { return oCompleted; }
            protected set { oCompleted = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("Orders", "AmountPerPulseStart")]
        public float AmountPerPulseStart
        {
            get { return oAmountPerPulseStart; }
            protected set { oAmountPerPulseStart = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("Orders", "AmountPerUnit")]
        public float AmountPerUnit
        {
            get { return oAmountPerUnit; }
            protected set { oAmountPerUnit = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("Orders", "AmountPerScrapFactor")]
        public float? AmountPerScrapFactor
        {
            get { return oAmountPerScrapFactor; }
            protected set { oAmountPerScrapFactor = value; }
        }

        /// <summary>
        /// StartTime and EndTime are the order's times from the Orders table; the batch's own times
        /// are BatchStartTime and BatchEndTime, so keep the two pairs apart when mapping.
        /// </summary>
        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("Orders", "StartTime")]
        public DateTime? StartTime
        {
            // The DateTime? values of this class are serialized directly as DataMembers, unlike
            // OrderBatchDTO, which sends its times through string wrappers.
            get { return oStartTime; }
            protected set { oStartTime = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("Orders", "EndTime")]
        public DateTime? EndTime
        {
            get { return oEndTime; }
            protected set{ oEndTime = value; }
        }

        /// <summary>
        /// AmountPlanned is an int? while the produced and scrapped batch values are decimal?, so
        /// comparing them needs a conversion at the caller.
        /// </summary>
        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("OrderBatch", "AmountPlanned")]
        public int? AmountPlanned
        {
            get { return bAmountPlanned; }
            protected set { bAmountPlanned = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("OrderBatch", "BatchLeft")]
        public decimal? BatchLeft
        {
            get { return bBatchLeft; }
            protected set { bBatchLeft = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("OrderBatch", "BatchNumber")]
        public int BatchNumber
        {
            get { return bBatchNumber; }
            protected set { bBatchNumber = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("OrderBatch", "StartTime")]
        public DateTime? BatchStartTime
        {
            get { return bStartTime; }
            protected set { bStartTime = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("OrderBatch", "EndTime")]
        public DateTime? BatchEndTime
        {
            get { return bEndTime; }
            protected set { bEndTime = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("OrderBatch", "StartTimePlanned")]
        public DateTime? BatchStartTimePlanned
        {
            get { return bStartTimePlanned; }
            protected set { bStartTimePlanned = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("OrderBatch", "EndTimePlanned")]
        public DateTime? BatchEndTimePlanned
        {
            get { return bEndTimePlanned; }
            protected set { bEndTimePlanned = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("OrderBatch", "ExportStatus")]
        public bool? ExportStatus
        {
            get { return bExportStatus; }
            protected set { bExportStatus = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("OrderBatch", "MaterialInputs")]
        public int MaterialInputs
        {
            get { return bMaterialInputs; }
            protected set { bMaterialInputs = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("OrderBatch", "NumberOfPersons")]
        public float? NumberOfPersons
        {
            get { return bNumberOfPersons; }
            protected set { bNumberOfPersons = value; }
        }

        /// <summary>
        /// DataMember sets no Name here, so the serialized member keeps the underscore spelling
        /// Pallet_Id; renaming the property renames it in the output.
        /// </summary>
        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("OrderBatch", "Pallet_Id")]
        public int? Pallet_Id
        {
            get { return bPallet_Id; }
            protected set { bPallet_Id = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("OrderBatch", "Produced")]
        public decimal? Produced
        {
            get { return bProduced; }
            protected set { bProduced = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("OrderBatch", "ReferenceNumber")]
        public string ReferenceNumber
        {
            get { return bReferenceNumber; }
            protected set { bReferenceNumber = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("OrderBatch", "Scrapped")]
        public decimal? Scrapped
        {
            get { return bScrapped; }
            protected set { bScrapped = value; }
        }

        /// <summary>
        /// UserId is a plain int, so a batch without a user still carries a number, 0 unless the
        /// caller passes another.
        /// </summary>
        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("OrderBatch", "UserId")]
        public int UserId
        {
            get { return bUserId; }
            protected set { bUserId = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("OrderBatch", "Weight")]
        public decimal? Weight
        {
            get { return bWeight; }
            protected set { bWeight = value; }
        }

        /// <summary>
        /// CS1 through CS4 serialize under their property names and sort alphabetically among the
        /// other Order 1 members, between BatchStartTimePlanned and Completed.
        /// </summary>
        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("OrderBatch_CS", "CS1")]
        public string CS1
        {
            get { return cs1; }
            protected set { cs1 = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("OrderBatch_CS", "CS2")]
        public string CS2
        {
            get { return cs2; }
            protected set { cs2 = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("OrderBatch_CS", "CS3")]
        public string CS3
        {
            get { return cs3; }
            protected set { cs3 = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("OrderBatch_CS", "CS4")]
        public string CS4
        {
            get { return cs4; }
            protected set { cs4 = value; }
        }

    }
}

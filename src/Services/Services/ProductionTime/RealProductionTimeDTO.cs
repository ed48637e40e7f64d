/*
 * Carries the real production time of a production place for one period, together with the time
 * outside orders and outside scheduled time. The period comes only from the base's period key;
 * unlike ProductionTimeHistoryDto, this class has no start or end dates of its own. All three
 * figures are long values set once by the constructor and read-only to outside code.
 */
namespace ZENDADOR.Services.Services.ProductionTime
{
    using ZENDADOR.Abstract.Attributes;
    using ZENDADOR.Abstract.Entities;
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Marked [Serializable] as well as a data contract named RealProductionTime; clients see that
    /// name, not the class name.
    /// </summary>
    [Serializable]
    [DataContractAttribute(Name = "RealProductionTime", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class RealProductionTimeDTO : BaseDTOForPeriod
    {
        /// <summary>
        /// long fields, so large totals over long periods do not need the narrower int range that
        /// ProductionTimeHistoryDto uses.
        /// </summary>
        private long realProductionTime;
        private long productionTimeOutsideOrders;
        private long productionTimeOutsideScheduledTime;

        /// <summary>
        /// Leaves all three figures at 0; only derived types can call it.
        /// </summary>
        protected RealProductionTimeDTO() { }
        public RealProductionTimeDTO(int prodplaceId,
                                   String impMachineId,
                                   String maintSysExternalId,
                                   long? periodKeyId,
                                   TimeZoneInfo zone,
                                   long realProductionTime,
                                   long productionTimeOutsideOrders,
                                   long productionTimeOutsideScheduledTime)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {
            this.realProductionTime = realProductionTime;
            this.productionTimeOutsideOrders = productionTimeOutsideOrders;
            this.productionTimeOutsideScheduledTime = productionTimeOutsideScheduledTime;
        }


        /// <summary>
        /// Order 1 to 3 fixes the element order on the wire; the property is named
        /// RealProductionTime, but its dictionary term is plain "Production Time".
        /// </summary>
        [DataMember(Order = 1)]
        [DataDictionaryTerm("Production Time")]
        public long RealProductionTime
        {
            get { return realProductionTime; }
            protected set { realProductionTime = value; }
        }

        [DataMember(Order = 2)]
        [DataDictionaryTerm("Production Time Outside Orders")]
        public long ProductionTimeOutsideOrders
        {
            get { return productionTimeOutsideOrders; }
            protected set { productionTimeOutsideOrders = value; }
        }

        [DataMember(Order = 3)]
        [DataDictionaryTerm("Production Time Outside Scheduled Time ")]
        public long ProductionTimeOutsideScheduledTime
        {
            get { return productionTimeOutsideScheduledTime; }
            protected set { productionTimeOutsideScheduledTime = value; }
        }
    }
}

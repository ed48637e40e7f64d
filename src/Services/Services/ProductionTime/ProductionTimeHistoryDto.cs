/*
 * Reports production time for a production place over one period, identified by an optional period
 * key through BaseDTOForPeriod. It holds three int figures: total production time, time outside
 * orders and time outside scheduled time. It also holds explicit period start and end dates. The
 * dates are non-nullable DateTime values carried on the wire as strings through DateTimeToString
 * and StringToDateTime. The numeric members have Order 1 to 3, while the two string date members
 * have none, so the serializer writes the dates first.
 */
namespace ZENDADOR.Services.Services.ProductionTime
{
    using ZENDADOR.Abstract.Attributes;
    using ZENDADOR.Abstract.Entities;
    using System;
	using System.Runtime.Serialization;
	using ZENDADOR.Services;

    /// <summary>
    /// The contract name ProductionTimeHistory drops the Dto suffix, and clients bind to that name,
    /// not to the class name.
    /// </summary>
    [DataContract(Name = "ProductionTimeHistory", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class ProductionTimeHistoryDto : BaseDTOForPeriod
    {
        /// <summary>
        /// periodStart and periodEnd are plain DateTime, so unlike the nullable dates in sibling
        /// classes they always carry a value, at least DateTime's default.
        /// </summary>
        private DateTime periodStart;
        private DateTime periodEnd;
        private int productionTime;
        private int productionTimeOutsideOrders;
        private int productionTimeOutsideScheduledTime;



        /// <summary>
        /// Leaves both dates at DateTime's default value and all figures at 0.
        /// </summary>
        protected ProductionTimeHistoryDto() { }
        /// <summary>
        /// The base receives the identity, the period key and the zone; the dates and the three
        /// figures are stored here unchanged.
        /// </summary>
        public ProductionTimeHistoryDto(int prodplaceId,
                                   String impMachineId,
                                   String maintSysExternalId,
                                   long? periodKeyId,
                                   TimeZoneInfo zone,
                                   DateTime periodStart,
                                   DateTime periodEnd,
                                   int productionTime,
                                   int productionTimeOutsideOrders,
                                   int productionTimeOutsideScheduledTime)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {
            this.periodStart = periodStart;
            this.periodEnd = periodEnd;
            this.productionTime = productionTime;
            this.productionTimeOutsideOrders = productionTimeOutsideOrders;
            this.productionTimeOutsideScheduledTime = productionTimeOutsideScheduledTime;
        }


        /// <summary>
        /// These three figures are int here, while RealProductionTimeDTO holds the same terms as
        /// long.
        /// </summary>
        [DataMember(Order = 1)]
        [DataDictionaryTerm("Production Time")]
        public int ProductionTime
        {
            get { return productionTime; }
            protected set { productionTime = value; }
        }

        [DataMember(Order = 2)]
        [DataDictionaryTerm("Production Time Outside Orders")]
        public int ProductionTimeOutsideOrders
        {
            get { return productionTimeOutsideOrders; }
            protected set { productionTimeOutsideOrders = value; }
        }

        [DataMember(Order = 3)]
        [DataDictionaryTerm("Production Time Outside Scheduled Time ")]
        public int ProductionTimeOutsideScheduledTime
        {
            get { return productionTimeOutsideScheduledTime; }
            protected set { productionTimeOutsideScheduledTime = value; }
        }
        
       
        /// <summary>
        /// Not serialized directly; PeriodStartForSerialization below carries it.
        /// </summary>
        public DateTime PeriodStart
        {
            get { return this.periodStart; }
            protected set { this.periodStart = value; }
        }
        /// <summary>
        /// Wire name PeriodStart. The setter is used on deserialization and parses the string into
        /// the non-nullable date through the protected setter.
        /// </summary>
        [DataMember(Name="PeriodStart")]
        private String PeriodStartForSerialization
        {
            get
            {
                return DateTimeToString(PeriodStart);
            }
            set
            {
                PeriodStart = StringToDateTime(value);
            }
        }
        public DateTime PeriodEnd
        {
            get { return this.periodEnd; }
            protected set { this.periodEnd = value; }
        }

        /// <summary>
        /// Mirrors PeriodStartForSerialization for the period end, under the wire name PeriodEnd.
        /// </summary>
        [DataMember(Name="PeriodEnd")]
        private String PeriodEndForSerialization
        {
            get
            {
                return DateTimeToString(PeriodEnd);
            }
            set
            {
                PeriodEnd = StringToDateTime(value);
            }
        }
	}
}

/*
 * Describes the production cycle active at one production place: the operator station, the
 * optional current order, an optional PU time and the planned production time. The planned time is
 * stored as an int? count of seconds and exposed as the project's own TimeSpan type, which is
 * built on read and flattened back on write. PUTime reaches the wire as a string through
 * DateTimeNullableToString and StringToDateTimeNullable.
 */
namespace ZENDADOR.Services.Services.ProductionTime
{
    using ZENDADOR.Abstract.Attributes;
    using ZENDADOR.Abstract.Entities;
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Registers the project's TimeSpan class with the serializer, because PlanProdTime is declared
    /// with that type and not with System.TimeSpan.
    /// </summary>
    [DataContract(Name = "PlanProdTimeOfActiveCycle", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    [KnownTypeAttribute(typeof(ZENDADOR.Abstract.Entities.TimeSpan))]
    public class PlanProdTimeOfActiveCycle : BaseDTO
    {
        private int operatorstationId;
        private int? orderId;
        private DateTime? putime;
        /// <summary>
        /// Whole seconds; null means no planned production time is known.
        /// </summary>
        private int? planProdTime;

        protected PlanProdTimeOfActiveCycle() { }
        public PlanProdTimeOfActiveCycle(int prodplaceId,
                                   String impMachineId,
                                   String maintSysExternalId,
                                   TimeZoneInfo zone,
                                   int operatorstationId,
                                   int? orderId,
                                   DateTime? putime,
                                   int? planProdTime)
            : base(prodplaceId, impMachineId, maintSysExternalId, zone)
        {
            this.operatorstationId = operatorstationId;
            this.orderId = orderId;
            this.putime = putime;
            this.planProdTime = planProdTime;
        }

        [DataMember]
        [DatabaseField("ProdPlace", "OperatorStation_Id")]
        public int OperatorStation_Id
        {
            get { return operatorstationId; }
            protected set { operatorstationId = value; }
        }

        [DataMember]
        [DatabaseField("Orders", "Order_Id")]
        public int? Order_Id
        {
            get { return orderId; }
            protected set { orderId = value; }
        }


        /// <summary>
        /// Not a data member itself; the private string property below carries it on the wire as
        /// PUTime.
        /// </summary>
        [DatabaseField("PUTimeEnd", "PUTime")]
        public DateTime? PUTime
        {
            get { return putime; }
            protected set { putime = value; }
        }

        /// <summary>
        /// The setter runs on deserialization and parses the string back through the protected
        /// PUTime setter.
        /// </summary>
        [DataMember(Name="PUTime")]
        private String PUTimeForSerialization
        {
            get
            {
                return DateTimeNullableToString(PUTime);
            }
            set
            {
                PUTime = StringToDateTimeNullable(value);
            }
        }

        /// <summary>
        /// The type is fully qualified because both System and ZENDADOR.Abstract.Entities are
        /// imported and each has a TimeSpan, so the short name would be ambiguous.
        /// </summary>
        [DataMember()]
        [DataDictionaryTerm("Planned Production Time")]
        public ZENDADOR.Abstract.Entities.TimeSpan PlanProdTime
        {
            // Builds a new TimeSpan on every read; for example, 5400 stored gives
            // FromSeconds(5400), and null stored gives null.
            get { return planProdTime.HasValue ? ZENDADOR.Abstract.Entities.TimeSpan.FromSeconds(planProdTime.Value) : null; }
            // A null value clears the field; otherwise TotalSeconds is cast to int?, which is how
            // a deserialized value is stored back as seconds.
            protected set { planProdTime = value != null ? (int?)value.TotalSeconds : default(int?); }
        }
    }
}

/*
 * Carries an order's estimated amount and calculated end time for one production place and period,
 * in two variants. OrderEndTimeDTO labels the time as the ideal end time. OrderEndTimeEstimatedNow
 * labels it as the estimated end time and adds the produced amount. Both pass the place, machine
 * and external IDs, the period key and the time zone to BaseDTOForPeriod, and keep their own
 * values in private fields behind protected setters, so outside code fixes them at construction.
 * Each sends its nullable end time as a string through inherited conversion helpers.
 */
using ZENDADOR.Abstract.Attributes;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.OrderEndTime
{
    [DataContract(Name = "OrderEndTime", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class OrderEndTimeDTO : Abstract.Entities.BaseDTOForPeriod
    {
        private long estimatedAmount;
        private DateTime? calculatedEndTime;

        /// <summary>
        /// Protected, so outside the class hierarchy instances come only from the full constructor
        /// or from deserialization, which sets members without running any constructor.
        /// </summary>
        protected OrderEndTimeDTO()
        {
        }

        public OrderEndTimeDTO(int prodplaceId, string impMachineId, string maintSysExternalId, long? periodKeyId, TimeZoneInfo zone, long estimatedAmount, DateTime? calculatedEndTime)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {
            this.estimatedAmount = estimatedAmount;
            this.calculatedEndTime = calculatedEndTime;
        }

        /// <summary>
        /// The setter is protected, but DataContractSerializer can still use it, so deserialized
        /// values arrive here.
        /// </summary>
        [DataMember(Order = 1)]
        [DatabaseField("Orders", "EstimatedAmount")]
        public long EstimatedAmount
        {
            get { return this.estimatedAmount; }
            protected set { this.estimatedAmount = value; }
        }

        /// <summary>
        /// This property is not a DataMember. It reaches the wire only through
        /// CalculatedEndTimeForSerialization, and deserialization writes back into it through the
        /// protected setter.
        /// </summary>
        [DataDictionaryTerm("Ideal End Time")]
        public DateTime? CalculatedEndTime
        {
            get { return this.calculatedEndTime; }
            protected set { this.calculatedEndTime = value; }
        }

        /// <summary>
        /// The Name keeps the wire element called CalculatedEndTime. Having no Order, it is emitted
        /// before EstimatedAmount. How a null time is written is decided by
        /// DateTimeNullableToString.
        /// </summary>
        [DataMember(Name = "CalculatedEndTime")]
        private string CalculatedEndTimeForSerialization
        {
            get
            {
                return DateTimeNullableToString(CalculatedEndTime);
            }
            set
            {
                CalculatedEndTime = StringToDateTimeNullable(value);
            }
        }
    }

    [DataContract(Name = "OrderEndTimeEstimatedNow", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class OrderEndTimeEstimatedNow : Abstract.Entities.BaseDTOForPeriod
    {
        private long estimatedAmount;
        private long producedAmount;
        DateTime? calculatedEndTime;

        protected OrderEndTimeEstimatedNow()
        {
        }

        public OrderEndTimeEstimatedNow(int prodplaceId, string impMachineId, string maintSysExternalId, long? periodKeyId, TimeZoneInfo zone, long estimatedAmount, long producedAmount, DateTime? calculatedEndTime)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {
            this.estimatedAmount = estimatedAmount;
            this.producedAmount = producedAmount;
            this.calculatedEndTime = calculatedEndTime;
        }

        /// <summary>
        /// This member mirrors EstimatedAmount in OrderEndTimeDTO, including the Order and column
        /// mapping, so the two contracts line up for the shared member.
        /// </summary>
        [DataMember(Order = 1)]
        [DatabaseField("Orders", "EstimatedAmount")]
        public long EstimatedAmount
        {
            get { return this.estimatedAmount; }
            protected set { this.estimatedAmount = value; }
        }

        /// <summary>
        /// Order 3 against EstimatedAmount's 1 keeps ProducedAmount after it; the unused 2 has no
        /// effect on the output.
        /// </summary>
        [DataMember(Order = 3)]
        [DataDictionaryTerm("Produced Amount")]
        public long ProducedAmount
        {
            get { return this.producedAmount; }
            protected set { this.producedAmount = value; }
        }

        [DataDictionaryTerm("Estimated End Time")]
        public DateTime? CalculatedEndTime
        {
            get { return this.calculatedEndTime; }
            protected set { this.calculatedEndTime = value; }
        }

        /// <summary>
        /// Same pattern as the first class: the string member named CalculatedEndTime with no Order
        /// is emitted first, and its setter converts back through StringToDateTimeNullable.
        /// </summary>
        [DataMember(Name = "CalculatedEndTime")]
        private string CalculatedEndTimeForSerialization
        {
            get
            {
                return DateTimeNullableToString(CalculatedEndTime);
            }
            set
            {
                CalculatedEndTime = StringToDateTimeNullable(value);
            }
        }
    }
}

/*
 * Reply row with six values for one place and period. The constructor passes the place, machine
 * and maintenance ids, period key and zone to BaseDTOForPeriod, and stores the rest in private
 * fields. Each value has a public getter and a protected setter, so only deserialization or a
 * subclass changes it after construction. The Order numbers fix the wire order of this class's
 * members after the inherited ones.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.Amount
{
    /// <summary>
    /// Amounts of one production place for one period, all in Units.
    /// </summary>
    [DataContract(Name = "Amount", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class AmountDTO : BaseDTOForPeriod
    {
        /// <summary>
        /// The data contract serializer fills the fields without calling any constructor.
        /// </summary>
        protected AmountDTO() { }

        /// <summary>
        /// All five amounts are doubles passed by position, so swapping two compiles silently;
        /// units comes last.
        /// </summary>
        public AmountDTO(int prodplaceId, string impMachineId, string maintSysExternalId, Nullable<long> periodKeyId, TimeZoneInfo zone,
                         double totalProducedAmount, double approvedAmount, double scrappedAmount, double startedAmount, double producedAmount, string units)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {
            this.totalProducedAmount = totalProducedAmount;
            this.approvedAmount = approvedAmount;
            this.scrappedAmount = scrappedAmount;
            this.startedAmount = startedAmount;
            this.producedAmount = producedAmount;
            this.units = units;
        }

        private double totalProducedAmount;
        /// <summary>
        /// Orders 1 to 6 run down the class in declaration order, so a new member needs 7 or more
        /// to keep the existing layout.
        /// </summary>
        [DataMember(Order = 1)]
        [DataDictionaryTerm("Produced Amount")]
        public double TotalProducedAmount
        {
            get { return totalProducedAmount; }
            protected set { totalProducedAmount = value; }
        }

        private double approvedAmount;
        [DataMember(Order = 2)]
        [DataDictionaryTerm("Approved Amount")]
        public double ApprovedAmount
        {
            get { return approvedAmount; }
            protected set { approvedAmount = value; }
        }

        private double scrappedAmount;
        [DataMember(Order = 3)]
        [DataDictionaryTerm("Scrapped Amount")]
        public double ScrappedAmount
        {
            get { return scrappedAmount; }
            protected set { scrappedAmount = value; }
        }

        private double startedAmount;
        [DataMember(Order = 4)]
        [DataDictionaryTerm("Started Amount")]
        public double StartedAmount
        {
            get { return startedAmount; }
            protected set { startedAmount = value; }
        }

        /// <summary>
        /// Produced in the period itself, while TotalProducedAmount also counts what was started before it.
        /// </summary>
        private double producedAmount;
        /// <summary>
        /// Unlike the other amounts, it carries no data dictionary term.
        /// </summary>
        [DataMember(Order = 5)]
        public double ProducedAmount
        {
            get { return producedAmount; }
            protected set { producedAmount = value; }
        }

        private string units;
        [DataMember(Order = 6)]
        [Term("dbo.fnAX_Std_SettingValue_GetStringByID(200)")]
        public string Units
        {
            get { return units; }
            protected set { units = value; }
        }
    }
}

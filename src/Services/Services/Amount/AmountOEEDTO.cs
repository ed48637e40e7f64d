/*
 * Reply row with the three OEE amounts and their unit for one place and period. The constructor
 * forwards the place, ids, period key and zone to BaseDTOForPeriod and keeps the rest in private
 * fields. Getters are public and setters protected, so after construction only deserialization or
 * a subclass changes a value. It repeats AmountDTO's first three members with the same orders and
 * terms, but Units takes Order 4 here instead of 6.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.Amount
{
    /// <summary>
    /// The amounts that go into the OEE of one production place for one period, in Units.
    /// </summary>
    [DataContract(Name = "AmountOEE", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class AmountOEEDTO : BaseDTOForPeriod
    {
        /// <summary>
        /// The data contract serializer fills the fields without calling any constructor.
        /// </summary>
        protected AmountOEEDTO() { }

        /// <summary>
        /// The three amounts are doubles taken by position, so swapping two compiles unnoticed.
        /// </summary>
        public AmountOEEDTO(int prodplaceId, string impMachineId, string maintSysExternalId, Nullable<long> periodKeyId, TimeZoneInfo zone,
                            double totalProducedAmount, double approvedAmount, double scrappedAmount, string units)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {
            this.totalProducedAmount = totalProducedAmount;
            this.approvedAmount = approvedAmount;
            this.scrappedAmount = scrappedAmount;
            this.units = units;
        }

        /// <summary>
        /// Member names and orders match AmountDTO's for the shared amounts, so those members look
        /// alike on the wire in both types.
        /// </summary>
        private double totalProducedAmount;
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

        private string units;
        [DataMember(Order = 4)]
        [Term("dbo.fnAX_Std_SettingValue_GetStringByID(200)")]
        public string Units
        {
            get { return units; }
            protected set { units = value; }
        }
    }
}

/*
 * Holds a production place's produced, approved and scrapped amounts for one period, with their
 * goals, an OEE goal, a quality goal and a units string, as a serializable data contract. The
 * public constructor passes the identifying and period arguments to the base class and stores the
 * other nine values unchanged in private fields. Each value is exposed through a property with a
 * protected setter, so outside code can read it but not change it after construction. The nine
 * members are serialized in the fixed order 1 to 9.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.Amount
{
    /// <summary>
    /// The contract name and namespace set the serialized element names, so changing either changes
    /// the serialized shape of this type.
    /// </summary>
    [DataContract(Name = "AmountWithGoal", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class AmountWithGoalDTO: BaseDTOForPeriod
    {
        /// <summary>
        /// Derived types can use this constructor to build an instance and then fill it through the
        /// protected setters.
        /// </summary>
        protected AmountWithGoalDTO() { }

        /// <summary>
        /// No argument is checked here: negative or NaN amounts and a null units string are stored
        /// as given, and no amount is compared with its goal.
        /// </summary>
        public AmountWithGoalDTO(int prodplaceId, string impMachineId, string maintSysExternalId, Nullable<long> periodKeyId, TimeZoneInfo zone,
                                 double totalProducedAmount, double approvedAmount, double scrappedAmount,
                                 double amountGoal, double approvedAmountGoal, double scrappedAmountGoal, double oeeGoal, double qualityGoal, string units)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {
            this.totalProducedAmount = totalProducedAmount;
            this.approvedAmount = approvedAmount;
            this.scrappedAmount = scrappedAmount;
            this.amountGoal = amountGoal;
            this.approvedAmountGoal = approvedAmountGoal;
            this.scrappedAmountGoal = scrappedAmountGoal;
            this.oeeGoal = oeeGoal;
            this.qualityGoal = qualityGoal;
            this.units = units;
        }

        private double totalProducedAmount;
        /// <summary>
        /// Order fixes this member's position among the nine serialized values, so a new member
        /// needs its own order number.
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

        private double amountGoal;
        [DataMember(Order = 4)]
        [DataDictionaryTerm("Produced Amount Goal")]
        public double AmountGoal
        {
            get { return amountGoal; }
            protected set { amountGoal = value; }
        }

        private double approvedAmountGoal;
        [DataMember(Order = 5)]
        [DataDictionaryTerm("Approved Amount Goal")]
        public double ApprovedAmountGoal
        {
            get { return approvedAmountGoal; }
            protected set { approvedAmountGoal = value; }
        }

        private double scrappedAmountGoal;
        [DataMember(Order = 6)]
        [DataDictionaryTerm("Scrapped Amount Goal")]
        public double ScrappedAmountGoal
        {
            get { return scrappedAmountGoal; }
            protected set { scrappedAmountGoal = value; }
        }

        private double oeeGoal;
        [DataMember(Order = 7)]
        [DatabaseField("ProdPlace", "OEEGoal")]
        public double OEEGoal
        {
            get { return oeeGoal; }
            protected set { oeeGoal = value; }
        }

        private double qualityGoal;
        [DataMember(Order = 8)]
        [DatabaseField("OperatorStation", "ScrappedGoalKass")]
        public double QualityGoal
        {
            get { return qualityGoal; }
            protected set { qualityGoal = value; }
        }

        private string units;
        /// <summary>
        /// Units is the only reference-type member, so it can be null when null is passed to the
        /// constructor.
        /// </summary>
        [DataMember(Order = 9)]
        [Term("dbo.fnAX_Std_SettingValue_GetStringByID(200)")]
        public string Units
        {
            get { return units; }
            protected set { units = value; }
        }
    }
}

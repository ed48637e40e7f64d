/*
 * Reports how far production has come toward its goal in one period: the approved amount, the goal
 * amount and progress as a percentage. The constructor passes the identity, the period key and the
 * time zone to BaseDTOForPeriod and stores the three figures. Afterwards they can be changed only
 * through protected setters. They serialize in DataMember order 1 to 3.
 */
namespace ZENDADOR.Services.Services.ProductionProgress
{
    using ZENDADOR.Abstract.Attributes;
    using ZENDADOR.Abstract.Entities;
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract(Name = "ProductionProgress", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class ProductionProgressDTO : BaseDTOForPeriod
    {
        #region Constructor
        /// <summary>
        /// This constructor is used for deserialization
        /// </summary>
        protected ProductionProgressDTO() { }
        /// <summary>
        /// The progress value is passed in rather than computed from the two amounts. It agrees
        /// with them only if the caller used the same formula.
        /// </summary>
        public ProductionProgressDTO(int prodplaceId, string impMachineId, string maintSysExternalId, long? periodKeyId, TimeZoneInfo zone,
            double approvedAmount, double estimatedAmount, double productionProgress)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {
            this.approvedAmount = approvedAmount;
            this.estimatedAmount = estimatedAmount;
            this.productionProgress = productionProgress;
        }
        #endregion
        
        #region Properties           

        private double approvedAmount;
        [DataMember(Order = 1), DataDictionaryTerm("Approved Amount")]
        public double ApprovedAmount
        {
            get { return approvedAmount; }
            protected set { this.approvedAmount = value; }
        }

        private double estimatedAmount;
        /// <summary>
        /// Despite its name, this carries the dictionary term Approved Amount Goal, so it is the
        /// denominator of the progress formula.
        /// </summary>
        [DataMember(Order = 2), DataDictionaryTerm("Approved Amount Goal")]
        public double EstimatedAmount
        {
            get { return estimatedAmount; }
            protected set { this.estimatedAmount = value; }
        }

        private double productionProgress;
        /// <summary>
        /// Following the Formula attribute, 450 approved against a goal of 600 gives 450 / 600 = 75
        /// percent.
        /// </summary>
        [DataMember(Order = 3), DataDictionaryTerm("Production Progress"), Formula("[Approved Amount] / [Approved Amount Goal] in %")]
        public double ProductionProgress
        {
            get { return productionProgress; }
            protected set { this.productionProgress = value; }
        }

        #endregion
    }
}

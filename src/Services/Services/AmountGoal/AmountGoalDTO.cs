/*
 * Carries the production goals for one production place and period in a data contract. The
 * constructor passes the place, machine, maintenance-system and period identifiers and the time
 * zone to BaseDTOForPeriod. It then stores the five numeric goals and the units string in private
 * fields. Each property reads its field, and its protected setter allows writes only from this
 * class, subclasses or the serializer, so callers set every value at construction. The data
 * contract serializer writes base members first, then these members in Order 1 to 6.
 */
using System.Runtime.Serialization;
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Abstract.Attributes;
using System;

namespace ZENDADOR.Services.Services.AmountGoal
{
    [DataContract(Name = "AmountGoal", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class AmountGoalDTO : BaseDTOForPeriod
    {
        /// <summary>
        /// Creates AmountGoalDTO.
        /// </summary>
		protected AmountGoalDTO() : base() { }

        public AmountGoalDTO(int prodplaceId, string impMachineId, string maintSysExternalId, long? periodKeyId, TimeZoneInfo zone, double amountGoal, double approvedAmountGoal, double scrappedAmountGoal, double oeeGoal, double qualityGoal, string units) :
            base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
		{
			this.amountGoal = amountGoal;
			this.approvedAmountGoal = approvedAmountGoal;
			this.scrappedAmountGoal = scrappedAmountGoal;
			this.oeeGoal = oeeGoal;
			this.qualityGoal = qualityGoal;
			this.units = units;
		}

		private double amountGoal;
		private double approvedAmountGoal;
		private double scrappedAmountGoal;
		private double oeeGoal;
		private double qualityGoal;
		private string units;

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Amount Goal")]
        public double AmountGoal
		{
			get { return this.amountGoal; }
			protected set { this.amountGoal = value; }
		}

		[DataMember(Order = 2)]
        [DataDictionaryTerm("Approved Amount Goal")]
        public double ApprovedAmountGoal
		{
			get { return this.approvedAmountGoal; }
			protected set { this.approvedAmountGoal = value; }
		}

		[DataMember(Order = 3)]
        [DataDictionaryTerm("Scrapped Amount Goal")]
		public double ScrappedAmountGoal
		{
			get { return this.scrappedAmountGoal; }
			protected set { this.scrappedAmountGoal = value; }
		}

		[DataMember(Order = 4)]
        [DatabaseField("ProdPlace", "OEEGoal")]
		public double OEEGoal
		{
			get { return this.oeeGoal; }
			protected set { this.oeeGoal = value; }
		}

		/// <summary>
		/// The mapped column name differs from the property name. The value is whatever the
		/// constructor received as qualityGoal, with no range check.
		/// </summary>
		[DataMember(Order = 5)]
        [DatabaseField("OperatorStation", "ScrappedGoalKass")]
		public double QualityGoal
		{
			get { return this.qualityGoal; }
			protected set { this.qualityGoal = value; }
		}

        [DataMember(Order = 6)]
        [Term("dbo.fnAX_Std_SettingValue_GetStringByID(200)")]
        public string Units
        {
            get { return this.units; }
            protected set { this.units = value; }
        }
	}
}

/*
 * Lets the amount-with-goal record describe a factory division: the division id is kept in the
 * inherited prodplaceId field and the division type in periodKeyId. ProdPlace_Id and PeriodKeyId
 * accept writes into those fields but always read 0 and null, so callers get the values back
 * through FactoryDivisionId and DivisionType.
 */
using ZENDADOR.Abstract.Entities;
using System.Runtime.Serialization;
using System;
using ZENDADOR.Services.Services.Amount;


namespace ZENDADOR.Client.Amount
{
    [DataContract(Name = "FactoryDivisionAmountWithGoal",
        Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class FactoryDivisionAmountWithGoal : AmountWithGoalDTO
    {
        public FactoryDivisionAmountWithGoal(int prodplaceId, string impMachineId, string maintSysExternalId,
            long? periodKeyId, TimeZoneInfo zone, double totalProducedAmount, double approvedAmount, double scrappedAmount, double amountGoal, double approvedAmountGoal, double scrappedAmountGoal, double oeeGoal, double qualityGoal, string units) : base(prodplaceId, impMachineId,maintSysExternalId,  periodKeyId, zone, totalProducedAmount, approvedAmount, scrappedAmount, amountGoal, approvedAmountGoal, scrappedAmountGoal, oeeGoal, qualityGoal, units)
        {
        }

        public override int ProdPlace_Id
        {
            get => 0;
            set => prodplaceId = value;
        }

        public int FactoryDivisionId => prodplaceId;
        /// <summary>
        /// Throws InvalidOperationException when periodKeyId is null; a stored 2 reads as
        /// (FactoryDivision)2.
        /// </summary>
        public FactoryDivision DivisionType => (FactoryDivision)periodKeyId.Value;

        public override long? PeriodKeyId
        {
            get => null;
            set => periodKeyId = value;
        }
    }
}

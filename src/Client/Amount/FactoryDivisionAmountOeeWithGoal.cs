/*
 * Reuses the OEE-with-goal amount record for factory divisions by repurposing two inherited
 * fields: the prodplace id field holds the division id and the period key field holds the division
 * type. The overridden ProdPlace_Id and PeriodKeyId still write those fields but read back 0 and
 * null, so the values are reached through FactoryDivisionId and DivisionType instead.
 */
using ZENDADOR.Abstract.Entities;
using System.Runtime.Serialization;
using System;
using ZENDADOR.Services.Services.Amount;


namespace ZENDADOR.Client.Amount
{
    [DataContract(Name = "FactoryDivisionAmountOEEWithGoal",
        Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class FactoryDivisionAmountOeeWithGoal : AmountOEEWithGoalDTO
    {
        public FactoryDivisionAmountOeeWithGoal(int prodplaceId, string impMachineId, string maintSysExternalId,
            long? periodKeyId, TimeZoneInfo zone, double totalProducedAmount, double approvedAmount, double scrappedAmount, double amountGoal, double approvedAmountGoal, double scrappedAmountGoal, double oeeGoal, double qualityGoal, long plannedProdTime, double cycleTimeGoal, string units) : base(prodplaceId, impMachineId,maintSysExternalId,  periodKeyId, zone, totalProducedAmount, approvedAmount, scrappedAmount, amountGoal, approvedAmountGoal, scrappedAmountGoal, oeeGoal, qualityGoal, plannedProdTime, cycleTimeGoal, units)
        {
        }

        public override int ProdPlace_Id
        {
            get => 0;
            set => prodplaceId = value;
        }

        public int FactoryDivisionId => prodplaceId;
        /// <summary>
        /// Throws InvalidOperationException when periodKeyId has no value; after PeriodKeyId = 3 it
        /// returns (FactoryDivision)3.
        /// </summary>
        public FactoryDivision DivisionType => (FactoryDivision)periodKeyId.Value;

        public override long? PeriodKeyId
        {
            get => null;
            set => periodKeyId = value;
        }
    }
}

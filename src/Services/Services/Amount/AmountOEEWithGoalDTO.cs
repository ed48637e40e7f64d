/*
 * Extends AmountWithGoalDTO with a planned production time as a long and a goal cycle time as a
 * double. The constructor forwards the place, ids, period key, zone, amounts, goals and units to
 * the base in that order, and stores only the two new values. Both new members use protected
 * setters, as the inherited ones do.
 */
using ZENDADOR.Abstract.Attributes;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.Amount
{
    /// <summary>
    /// AmountWithGoal plus the planned production time and the goal cycle time the OEE amounts rest on.
    /// </summary>
    [DataContract(Name = "AmountOEEWithGoal", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class AmountOEEWithGoalDTO : AmountWithGoalDTO
    {
        /// <summary>
        /// The data contract serializer fills the fields without calling any constructor.
        /// </summary>
        protected AmountOEEWithGoalDTO() { }

        /// <summary>
        /// Eight doubles are passed on by position, with units last both here and in the base call.
        /// Swapping two doubles compiles silently and mixes up amounts and goals.
        /// </summary>
        public AmountOEEWithGoalDTO(int prodplaceId, string impMachineId, string maintSysExternalId, Nullable<long> periodKeyId, TimeZoneInfo zone,
                                    double totalProducedAmount, double approvedAmount, double scrappedAmount,
                                    double amountGoal, double approvedAmountGoal, double scrappedAmountGoal, double oeeGoal, double qualityGoal,
                                    long plannedProdTime, double cycleTimeGoal, string units)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone, totalProducedAmount, approvedAmount, scrappedAmount,
                   amountGoal, approvedAmountGoal, scrappedAmountGoal, oeeGoal, qualityGoal, units)
        {
            this.plannedProdTime = plannedProdTime;
            this.cycleTimeGoal = cycleTimeGoal;
        }

        private long plannedProdTime;
        [DataMember(Order = 10)]
        [DataDictionaryTerm("Planned Production Time")]
        public long PlannedProdTime
        {
            get { return plannedProdTime; }
            protected set { plannedProdTime = value; }
        }

        private double cycleTimeGoal;
        [DataMember(Order = 11)]
        [DataDictionaryTerm("Goal Cycle Time")]
        public double CycleTimeGoal
        {
            get { return cycleTimeGoal; }
            protected set { cycleTimeGoal = value; }
        }
    }
}

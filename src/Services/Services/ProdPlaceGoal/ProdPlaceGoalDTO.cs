/*
 * Carries four goal figures for one production place, built on the place identity that BaseDTO
 * takes: an OEE goal and availability, performance and quality goals. The goals are read from
 * columns of the ProdPlace and OperatorStation tables, as the DatabaseField attributes name them.
 * They are exposed as data-contract members under the ZENDADOR.Data namespace.
 */
namespace ZENDADOR.Services.Services.ProdPlaceGoal
{
    using ZENDADOR.Abstract.Attributes;
    using ZENDADOR.Abstract.Entities;
    using System;
	using System.Runtime.Serialization;
	using ZENDADOR.Services;

    [DataContract(Name = "ProdPlaceGoal", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class ProdPlaceGoalDTO : BaseDTO
    {
        /// <summary>
        /// With the parameterless constructor protected, outside code must build an instance
        /// through the four-argument constructor; derived types can still call this one.
        /// </summary>
        protected ProdPlaceGoalDTO() { }
        /// <summary>
        /// Only fills in the inherited place identity and time zone; the four goals keep their
        /// default of 0 until their public setters are used.
        /// </summary>
        public ProdPlaceGoalDTO(int prodplaceId,
                                   String impMachineId,
                                   String maintSysExternalId,
                                   TimeZoneInfo zone)
            : base(prodplaceId, impMachineId, maintSysExternalId, zone)
        {
        }

        /// <summary>
        /// The Order values 1 to 4 fix the element order on the wire, so reordering these
        /// properties in source does not change the contract.
        /// </summary>
        [DataMember(Order = 1)]
        [DatabaseField("ProdPlace", "OEEGoal")]
        public double OEEGoal { get; set; }

        /// <summary>
        /// Serialized as AvailabilityGoal but read from the GoalPrc column, so the wire name and
        /// the column name differ.
        /// </summary>
        [DataMember(Order = 2)]
        [DatabaseField("ProdPlace", "GoalPrc")]
        public double AvailabilityGoal { get; set; }

        [DataMember(Order = 3)]
        [DatabaseField("OperatorStation", "OPEfficiency")]
        public double PerformanceGoal { get; set; }

        [DataMember(Order = 4)]
        [DatabaseField("OperatorStation", "ScrappedGoalKass")]
        public double QualityGoal { get; set; }
	}
}

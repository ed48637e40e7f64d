/*
 * Carries technical availability for one production place and period: the raw figure, a capped
 * figure and a goal. All three go to the constructor along with the identifiers, which are passed
 * to BaseDTOForPeriod. The fields are written only there or through protected setters, so outside
 * callers cannot change an instance. Unlike AvailabilityDTO, the goal here is tagged as a
 * dictionary term, not a ProdPlace column.
 */
using System.Runtime.Serialization;
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Abstract.Attributes;
using System;

namespace ZENDADOR.Services.Services.Availability
{
    [DataContract(Name = "TechnicalAvailability", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class TechnicalAvailabilityDTO : BaseDTOForPeriod
    {
        /// <summary>
        /// Creates TechnicalAvailabilityDTO.
        /// </summary>
		protected TechnicalAvailabilityDTO() : base() { }

        public TechnicalAvailabilityDTO(int prodplaceId, string impMachineId, string maintSysExternalId, long? periodKeyId, TimeZoneInfo zone, double technicalAvailability, double technicalAvailability_capped, double technicalAvailabilityGoal) :
            base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
		{
			this.technicalAvailability = technicalAvailability;
			this.technicalAvailability_capped = technicalAvailability_capped;
			this.technicalAvailabilityGoal = technicalAvailabilityGoal;
		}

		private double technicalAvailability;
		private double technicalAvailability_capped;
		private double technicalAvailabilityGoal;

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Technical Availability")]
        public double TechnicalAvailability
		{
			get { return this.technicalAvailability; }
			protected set { this.technicalAvailability = value; }
		}

		/// <summary>
		/// The Formula describes a clamp to 0 through 100, so 104.5 becomes 100 and -1 becomes 0.
		/// The stored value is simply the technicalAvailability_capped argument. The constructor
		/// does not compare it with the raw figure.
		/// </summary>
		[DataMember(Order = 2)]
        [DataDictionaryRelatedTerm("Technical Availability")]
        [Formula("=[Technical Availability]>100?=>100;[Technical Availability]<0?=>0;[Technical Availability]")]
		public double TechnicalAvailability_capped
		{
			get { return this.technicalAvailability_capped; }
            protected set { this.technicalAvailability_capped = value; }
        }

		[DataMember(Order = 3)]
        [DataDictionaryTerm("Technical Availability Goal")]
		public double TechnicalAvailabilityGoal
		{
			get { return this.technicalAvailabilityGoal; }
			protected set { this.technicalAvailabilityGoal = value; }
		}

	}
}

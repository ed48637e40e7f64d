/*
 * Carries availability figures for one production place and period: the raw value, a capped value
 * and the goal. The constructor sets all three after passing the identifying values to
 * BaseDTOForPeriod. The setters are protected, so outside code can read these values but not
 * change them.
 */
using System.Runtime.Serialization;
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Abstract.Attributes;
using System;

namespace ZENDADOR.Services.Services.Availability
{
    [DataContract(Name = "Availability", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class AvailabilityDTO : BaseDTOForPeriod
    {
        /// <summary>
        /// Creates AvailabilityDTO.
        /// </summary>
		protected AvailabilityDTO() : base() { }

        public AvailabilityDTO(int prodplaceId, string impMachineId, string maintSysExternalId, long? periodKeyId, TimeZoneInfo zone, double availability, double availabilityCapped, double availabilityGoal) :
            base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
		{
			this.availability = availability;
			this.availabilityCapped = availabilityCapped;
			this.availabilityGoal = availabilityGoal;
		}

		private double availability;
		private double availabilityCapped;
		private double availabilityGoal;

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Availability")]
        public double Availability
		{
			get { return this.availability; }
			protected set { this.availability = value; }
		}

		/// <summary>
		/// The Formula describes the capped value as availability clamped to 0 through 100. For
		/// example, 112 gives 100, -3 gives 0 and 87 stays 87. This class does not apply the
		/// formula; it stores the availabilityCapped argument as given.
		/// </summary>
		[DataMember(Order = 2)]
        [DataDictionaryRelatedTerm("Availability")]
        [Formula("=Availability>100?=>100;Availability<0?=>0;Availability")]
		public double Availability_capped
		{
			get { return this.availabilityCapped; }
			protected set { this.availabilityCapped = value; }
		}

		[DataMember(Order = 3)]
        [DatabaseField("ProdPlace", "GoalPrc")]
		public double AvailabilityGoal
		{
			get { return this.availabilityGoal; }
			protected set { this.availabilityGoal = value; }
		}

	}
}

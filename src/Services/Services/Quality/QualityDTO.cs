/*
 * Carries planned time, raw and capped quality, and the quality goal for one period, on top of the
 * keys BaseDTOForPeriod takes. Values enter through the keyed constructor and have protected
 * setters. Unlike the other period contracts here, the parameterless constructor is public, so any
 * code can create an instance with no keys or values set.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.Quality
{
	[DataContract(Name = "Quality", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
	public class QualityDTO : BaseDTOForPeriod
	{
		public QualityDTO()
		{
		}

		public QualityDTO(int prodplaceId,
								string impMachineId,
								string maintSysExternalId,
								long? periodKeyId,
								System.TimeZoneInfo zone,
								long planTime,
								double quality,
								double quality_capped,
								double qualityGoal)
		: base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
		{
			// Assigns each value exactly as passed; no clamping or validation happens here.
			this.planTime = planTime;
			this.quality = quality;
			this.quality_capped = quality_capped;
			this.qualityGoal = qualityGoal;
		}

		long planTime;
		[DataMember(Order = 1)]
		[DataDictionaryTerm("Planned Production Time")]
		public long PlanTime
		{
			get { return planTime; }
			protected set { planTime = value; }
		}

		double quality;
		[DataMember(Order = 2)]
		[DataDictionaryTerm("Quality")]
		public double Quality
		{
			get { return quality; }
			protected set { quality = value; }
		}

		/// <summary>
		/// The formula caps the value to the range 0 to 100, for example 104.5 becomes 100 and -3
		/// becomes 0. The class does not apply it; the caller must pass an already capped figure.
		/// </summary>
		double quality_capped;
		[DataMember(Order = 3)]
		[DataDictionaryRelatedTerm("Quality")]
		[Formula("=Quality>100?=>100;Quality<0?=>0;Quality")]
		public double Quality_capped
		{
			get { return quality_capped; }
			protected set { quality_capped = value; }
		}

		double qualityGoal;
		/// <summary>
		/// DatabaseField names OperatorStation.ScrappedGoalKass as the source column of the goal.
		/// </summary>
		[DataMember(Order = 4)]
		[DatabaseField("OperatorStation", "ScrappedGoalKass")]
		public double QualityGoal
		{
			get { return qualityGoal; }
			protected set { qualityGoal = value; }
		}
	}
}

/*
 * Carries time overhead and production time within orders for one period, on top of the keys
 * BaseDTOForPeriod takes. Values come in through the keyed constructor.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.TimeOverhead
{
	[DataContract(Name = "TimeOverhead", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
	public class TimeOverheadDTO : BaseDTOForPeriod
	{
		protected TimeOverheadDTO() { }

		public TimeOverheadDTO( int prodplaceId,
								string impMachineId,
								string maintSysExternalId,
								long? periodKeyId,
								System.TimeZoneInfo zone,
								long timeOverhead,
								long orderTime)
		: base( prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
		{
			this.timeOverhead = timeOverhead;
			this.orderTime = orderTime;
		}

		long timeOverhead;
		[DataMember(Order = 1)]
		[DataDictionaryTerm( "Situation" )]
		public long TimeOverhead
		{
			get { return timeOverhead; }
			// Unlike the other period contracts, the setters here are public, so any code can
			// change both values after construction.
			set { timeOverhead = value; }
		}

		long orderTime;
		[DataMember(Order = 2)]
		[DataDictionaryTerm("Production Time Within Orders")]
		public long OrderTime
		{
			get { return orderTime; }
			set { orderTime = value; }
		}
	}
}

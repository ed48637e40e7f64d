/*
 * Carries per-order and machine-wide productivity figures together with the keys BaseDTO takes.
 * The values are fixed through the public constructor, and the property setters are protected.
 * Outside code can read the values but only the class hierarchy or the serializer can set them.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.Productivity
{
	[DataContract(Name = "Productivity", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
	public class ProductivityDTO : BaseDTO
	{
		protected ProductivityDTO() { }

		public ProductivityDTO(
			int prodplaceId,
			string impMachineId,
			string maintSysExternalId,
			System.TimeZoneInfo zone,
			int? orderId,
			float? productivity,
			float? totalProductivity)
		: base(prodplaceId, impMachineId, maintSysExternalId, zone)
		{
			// This is the only public way to fill the values; null arguments pass through as null.
			this.orderId = orderId;
			this.productivity = productivity;
			this.totalProductivity = totalProductivity;
		}

		float? productivity;
		/// <summary>
		/// The Formula attribute only documents how the value is derived; this class stores
		/// whatever figure the constructor receives and computes nothing.
		/// </summary>
		[DataMember(Order = 1)]
		[DataDictionaryTerm("Productivity")]
		[Formula("For every Active order : [Produced Amount] /  NumberOfPersons * [Planned Production Time]")]
		public float? Productivity
		{
			get { return productivity; }
			protected set { productivity = value; }
		}

		float? totalProductivity;
		/// <summary>
		/// All three members share Order 1, so the serializer writes them alphabetically within
		/// that order: OrderId, Productivity, TotalProductivity.
		/// </summary>
		[DataMember(Order = 1)]
		[DataDictionaryTerm("Productivity")]
		[Formula("Grouped Active orders on a machine : [Produced Amount] /  NumberOfPersons * [Planned Production Time]")]
		public float? TotalProductivity
		{
			get { return totalProductivity; }
			protected set { totalProductivity = value; }
		}

		int? orderId;
		[DataMember(Order = 1)]
		[DatabaseField("Orders", "Order_Id")]
		public int? OrderId
		{
			get { return orderId; }
			protected set { orderId = value; }
		}
	}
}

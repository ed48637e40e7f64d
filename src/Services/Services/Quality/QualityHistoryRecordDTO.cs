/*
 * Represents one period of quality history for a machine, with optional period bounds. Its number
 * members are nullable public properties that callers fill after construction. The period start
 * and end are DateTime values that travel as strings through base class helpers, under their own
 * names.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.Quality
{
	/// <summary>
	/// Serializable lets field-based formatters handle the type as well; the DataContract
	/// serializer still uses only the DataMember members.
	/// </summary>
	[Serializable]
	[DataContract(Name = "QualityHistoryRecord", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
	public class QualityHistoryRecordDTO : BaseDTO
	{
		protected QualityHistoryRecordDTO() { }

		public QualityHistoryRecordDTO(int prodplaceId,
								string impMachineId,
								string maintSysExternalId,
								TimeZoneInfo zone)
		: base(prodplaceId, impMachineId, maintSysExternalId, zone)
		{ }

		/// <summary>
		/// Orders 3, 7 and 8 leave gaps; the string period members have no Order and are written
		/// before them.
		/// </summary>
		[DataMember(Order = 3)]
		[DataDictionaryTerm("Quality")]
		public double? Quality { get; set; }

		/// <summary>
		/// Public setters here, unlike QualityDTO, so values are assigned after construction and
		/// may stay null.
		/// </summary>
		[DataMember(Order = 7)]
		[DataDictionaryRelatedTerm("Quality")]
		[Formula("=Quality>100?=>100;Quality<0?=>0;Quality")]
		public double? Quality_capped { get; set; }

		[DataMember(Order = 8)]
		[DatabaseField("OperatorStation", "ScrappedGoalKass")]
		public double? QualityGoal { get; set; }

		/// <summary>
		/// Carries no DataMember, so only the string member below reaches the wire for this value.
		/// </summary>
		[Term("Start of period")]
		public DateTime? StartOfPeriod { get; set; }


		[DataMember(Name = "StartOfPeriod")]
		private String StartOfPeriodForSerialization
		{
			// The getter converts on every serialization. The setter runs during deserialization
			// and replaces StartOfPeriod with the parsed value, so the two members always describe
			// the same moment.
			get { return DateTimeNullableToString(StartOfPeriod); }
			set { StartOfPeriod = StringToDateTimeNullable(value); }
		}
		[Term("End of period")]
		public DateTime? EndOfPeriod { get; set; }

		[DataMember(Name = "EndOfPeriod")]
		private String EndOfPeriodForSerialization
		{
			get { return DateTimeNullableToString(EndOfPeriod); }
			set { EndOfPeriod = StringToDateTimeNullable(value); }
		}
	}
}

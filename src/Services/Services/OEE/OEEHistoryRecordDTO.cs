/*
 * Holds one period of OEE history for a production place as a data contract under the fixed name
 * and namespace given above. The period start and end are public nullable dates, but they are
 * serialized as strings through private properties that convert with helpers inherited from
 * BaseDTO. Beside the four raw ratios are capped copies, each tagged with a clamp formula, and
 * goal values that are each mapped to a database table and column.
 */
using System;
using System.Runtime.Serialization;
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;

namespace ZENDADOR.Services.Services.OEE
{
    /// <summary>
    /// OEE History Record DTO
    /// </summary>
    [Serializable]
    [DataContract(Name = "OEEHistoryRecord", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class OEEHistoryRecordDTO : BaseDTO
    {
        /// <summary>
        /// Every value passed here goes straight to BaseDTO, and the time zone is kept there.
        /// </summary>
        public OEEHistoryRecordDTO(int prodplaceId, string impMachineId, string maintSysExternalId, TimeZoneInfo zone) :
            base(prodplaceId, impMachineId, maintSysExternalId, zone) { }

        [Term("Start of period")]
        public DateTime? StartOfPeriod { get; set; }

        /// <summary>
        /// This member has no Order, so DataContractSerializer writes it before all the numbered
        /// members. On deserialization the setter converts the string back into the public nullable
        /// date.
        /// </summary>
        [DataMember(Name = "StartOfPeriod")]
        private string StartOfPeriodForSerialization
        {
            get { return DateTimeNullableToString(StartOfPeriod); }
            set { StartOfPeriod = StringToDateTimeNullable(value); }
        }

        [Term("End of period")]
        public DateTime? EndOfPeriod { get; set; }

        [DataMember(Name = "EndOfPeriod")]
        private string EndOfPeriodForSerialization
        {
            get { return DateTimeNullableToString(EndOfPeriod); }
            set { EndOfPeriod = StringToDateTimeNullable(value); }
        }

        [DataMember(Order = 2)]
        [DataDictionaryTerm("OEE")]
        public double? OEE { get; set; }

        [DataMember(Order = 3)]
        [DataDictionaryTerm("Availability")]
        public double? Availability { get; set; }

        [DataMember(Order = 4)]
        [DataDictionaryTerm("Performance")]
        public double? Performance { get; set; }

        [DataMember(Order = 5)]
        [DataDictionaryTerm("Quality")]
        public double? Quality { get; set; }

        /// <summary>
        /// The formula limits the value to 0 to 100: OEE 112 gives 100, -3 gives 0 and 85 stays 85.
        /// The property stores whatever is assigned, because the clamp lives only in this attribute
        /// text.
        /// </summary>
        [DataMember(Order = 6)]
        [DataDictionaryRelatedTerm("OEE")]
        [Formula("=OEE>100?=>100;OEE<0?=>0;OEE")]
        public double? OEE_capped { get; set; }

        [DataMember(Order = 7)]
        [DataDictionaryRelatedTerm("Availability")]
        [Formula("=Availability>100?=>100;Availability<0?=>0;Availability")]
        public double? Availability_capped { get; set; }

        [DataMember(Order = 8)]
        [DataDictionaryRelatedTerm("Performance")]
        [Formula("=Performance>100?=>100;Performance<0?=>0;Performance")]
        public double? Performance_capped { get; set; }

        [DataMember(Order = 9)]
        [DataDictionaryRelatedTerm("Quality")]
        [Formula("=Quality>100?=>100;Quality<0?=>0;Quality")]
        public double? Quality_capped { get; set; }

        /// <summary>
        /// The table and column names in DatabaseField differ from the property names, so renaming
        /// the property leaves this mapping unchanged.
        /// </summary>
        [DataMember(Order = 10)]
        [DatabaseField("ProdPlace", "OEEGoal")]
        public double? OEEGoal { get; set; }

        [DataMember(Order = 11)]
        [DatabaseField("ProdPlace", "GoalPrc")]
        public double? AvailabilityGoal { get; set; }

        [DataMember(Order = 12)]
        [DatabaseField("OperatorStation", "OPEfficiency")]
        public double? PerformanceGoal { get; set; }

        [DataMember(Order = 13)]
        [DatabaseField("OperatorStation", "ScrappedGoalKass")]
        public double? QualityGoal { get; set; }
    }
}

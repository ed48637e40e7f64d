/*
 * Holds one point of a performance history series: performance, capped performance and goal, plus
 * the period the point covers. The three measures are nullable, so an absent value stays null
 * rather than becoming zero. The period bounds are not data members themselves. They reach the
 * wire through private string properties that convert with the base helpers
 * DateTimeNullableToString and StringToDateTimeNullable.
 */
namespace ZENDADOR.Services.Services.Performance
{
    using System;
    using ZENDADOR.Abstract.Attributes;
    using ZENDADOR.Abstract.Entities;
    using System.Runtime.Serialization;

    [Serializable()]
    [DataContract(Name = "PerformanceHistoryRecord", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class PerformanceHistoryRecordDTO : BaseDTO  
    {
        protected PerformanceHistoryRecordDTO() { }

        public PerformanceHistoryRecordDTO(int prodplaceId, string impMachineId, string maintSysExternalId, TimeZoneInfo zone)
            : base(prodplaceId, impMachineId, maintSysExternalId, zone) { }

        [DataMember(Order = 3), DataDictionaryTerm("Performance")]
        public double? Performance
        {
            get; set;
        }
        /// <summary>
        /// This uses the same clamp formula as PerformanceDTO.Performance_capped, but here the
        /// value may also be null.
        /// </summary>
        [DataMember(Order = 7), DataDictionaryRelatedTerm("Performance"), Formula("=Performance>100?=>100;Performance<0?=>0;Performance")]
        public double? Performance_capped 
        { 
            get; set; 
        }
        [DataMember(Order = 8), DatabaseField("OperatorStation", "OPEfficiency")]
        public double? PerformanceGoal
        {
            set; get;
        }
        [Term("Start of period")]
        public System.DateTime? StartOfPeriod
        {
            get; set;
        }
        /// <summary>
        /// This is serialized under the name StartOfPeriod. On deserialization its setter parses
        /// the string back into the public DateTime? property.
        /// </summary>
        [DataMember(Name = "StartOfPeriod")]
        private string StartOfPeriodForSerialization
        {
            get { return DateTimeNullableToString(this.StartOfPeriod); }
            set { this.StartOfPeriod = StringToDateTimeNullable(value); }
        }
        [Term("End of period")]
        public System.DateTime? EndOfPeriod
        {
            get; set;
        }
        [DataMember(Name = "EndOfPeriod")]
        private string EndOfPeriodForSerialization
        {
            get { return DateTimeNullableToString(this.EndOfPeriod); }
            set { this.EndOfPeriod = StringToDateTimeNullable(value); }
        }
    }
}

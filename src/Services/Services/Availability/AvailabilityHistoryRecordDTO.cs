/*
 * Holds one availability history row for a production place: the period start and end, plus
 * availability, capped availability and goal. Any of these values may be null. The start and end
 * are kept out of the contract and are sent as strings through private properties. Those
 * properties call the inherited DateTimeNullableToString and StringToDateTimeNullable helpers.
 */
using System.Runtime.Serialization;
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Abstract.Attributes;
using System;

namespace ZENDADOR.Services.Services.Availability
{
    [Serializable]
    [DataContract(Name = "AvailabilityHistoryRecord", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class AvailabilityHistoryRecordDTO : BaseDTO
    {
        /// <summary>
        /// Creates AvailabilityHistoryRecordDTO.
        /// </summary>
        protected AvailabilityHistoryRecordDTO() : base() { }

        /// <summary>
        /// Sets only the identifying values in the base. Every period and availability value starts
        /// as null and is filled through the public setters.
        /// </summary>
        public AvailabilityHistoryRecordDTO(int prodplaceId, string impMachineId, string maintSysExternalId,TimeZoneInfo zone) :
            base(prodplaceId, impMachineId, maintSysExternalId, zone)
        {
        }

        [Term("Start of period")]
        public DateTime? StartOfPeriod { get; set; }

        /// <summary>
        /// The two string members have no Order, so the data contract serializer writes them before
        /// the ordered members 3, 7 and 8.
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

        [DataMember(Order = 3)]
        [DataDictionaryTerm("Availability")]
        public double? Availability { get; set; }

        [DataMember(Order = 7)]
        [DataDictionaryRelatedTerm("Availability")]
        [Formula("=Availability>100?=>100;Availability<0?=>0;Availability")]
        public double? Availability_capped { get; set; }

        [DataMember(Order = 8)]
        [DatabaseField("ProdPlace", "GoalPrc")]
        public double? AvailabilityGoal { get; set; }
    }
}

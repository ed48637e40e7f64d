/*
 * Holds one point of a production amount history: produced and approved amounts, their goals, the
 * unit name and the period covered. Its only constructor takes the place, machine and maintenance
 * identity plus the time zone and hands them to BaseDTO. The amounts are doubles rather than
 * integer counts. The period bounds serialize as strings through private properties that use the
 * base class conversion helpers.
 */
namespace ZENDADOR.Services.Services.ProductionHistory
{
    using System;
    using ZENDADOR.Abstract.Attributes;
    using ZENDADOR.Abstract.Entities;
    using System.Runtime.Serialization;

    [System.Serializable()]
    [DataContract(Name = "AmountHistoryRecord", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class AmountHistoryRecordDTO : BaseDTO  
    {
        public AmountHistoryRecordDTO(int prodplaceId, string impMachineId, string maintSysExternalId, TimeZoneInfo zone)
            : base(prodplaceId, impMachineId, maintSysExternalId, zone) { }

        [DataMember(Order = 2), DataDictionaryTerm("Produced Amount")]
        public double TotalProducedAmount
        {
            get; set;
        }
        [DataMember(Order = 3), DataDictionaryTerm("Approved Amount")]
        public double ApprovedAmount
        {
            get; set;
        }
        [DataMember(Order = 4), DataDictionaryTerm("Produced Amount Goal")]
        public double TotalProducedAmountGoal
        {
            get; set;
        }
        [DataMember(Order = 5), DataDictionaryTerm("Approved Amount Goal")]
        public double ApprovedAmountGoal
        {
            get; set;
        }
        /// <summary>
        /// The Term links Units to setting 200 read by dbo.fnAX_Std_SettingValue_GetStringByID, the
        /// same source as PaceDTO.Units. The amounts above are expressed in that user-selected
        /// unit.
        /// </summary>
        [DataMember(Order = 5), Term("dbo.fnAX_Std_SettingValue_GetStringByID(200)")]
        public string Units
        {
            get; set;
        }
        [Term("Start of period")]
        public System.DateTime? StartOfPeriod
        {
            get; set;
        }
        /// <summary>
        /// This is serialized under the name StartOfPeriod. A null start goes through
        /// DateTimeNullableToString, and an incoming string is parsed back with
        /// StringToDateTimeNullable.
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
        /// <summary>
        /// This handles the end bound the same way as StartOfPeriodForSerialization, under the wire
        /// name EndOfPeriod.
        /// </summary>
        [DataMember(Name = "EndOfPeriod")]
        private string EndOfPeriodForSerialization
        {
            get { return DateTimeNullableToString(this.EndOfPeriod); }
            set { this.EndOfPeriod = StringToDateTimeNullable(value); }
        }
    }
}

/*
 * Carries one team's statistics for a shift, serialized as a data contract on top of the inherited
 * Statistics fields. The four DateTime properties are not data members themselves. Each has a
 * private string twin that goes on the wire under the DateTime's own name and converts through
 * DateTimeToString and StringToDateTime, which are inherited because they are called unqualified.
 * Serializing reads the twin's getter, and deserializing writes through its setter into the public
 * property.
 */
using System;
using System.Runtime.Serialization;
using ZENDADOR.Services.Services.OverallStatistics;

namespace ZENDADOR.Services.Services.Shift
{
    [DataContract(Name = "ShiftHistoryStatistics", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class ShiftHistoryStatistics : Statistics
    {
        public ShiftHistoryStatistics() { }

        /// <summary>
        /// These four members share Order 1, so DataContractSerializer sorts them alphabetically
        /// among themselves; the unordered date strings are written before any of them.
        /// </summary>
        [DataMember(Order = 1)]
        public int Shift_Id { get; set; }
        [DataMember(Order = 1)]
        public int Team_Id { get; set; }
        [DataMember(Order = 1)]
        public string TeamName { get; set; }
        [DataMember(Order = 1)]
        public string TeamColor { get; set; }

        /// <summary>
        /// Has no DataMember, so the serializer skips it and the private string below carries its
        /// value.
        /// </summary>
        public DateTime PeriodStartTime { get; set; }
        [DataMember(Name = "PeriodStartTime")]
        private string PeriodStartTimeForSerialization
        {
            get { return DateTimeToString(this.PeriodStartTime); }
            // On deserialization the incoming string is parsed straight into the public property,
            // so both forms always hold the same instant.
            set { this.PeriodStartTime = StringToDateTime(value); }
        }
        public DateTime PeriodEndTime { get; set; }
        [DataMember(Name = "PeriodEndTime")]
        private string PeriodEndTimeForSerialization
        {
            get { return DateTimeToString(this.PeriodEndTime); }
            set { this.PeriodEndTime = StringToDateTime(value); }
        }
        public DateTime ShiftStartTime { get; set; }
        [DataMember(Name = "ShiftStartTime")]
        private string ShiftStartTimeForSerialization
        {
            get { return DateTimeToString(this.ShiftStartTime); }
            set { this.ShiftStartTime = StringToDateTime(value); }
        }
        public DateTime ShiftEndTime { get; set; }
        [DataMember(Name = "ShiftEndTime")]
        private string ShiftEndTimeForSerialization
        {
            get { return DateTimeToString(this.ShiftEndTime); }
            set { this.ShiftEndTime = StringToDateTime(value); }
        }
    }
}

/*
 * Holds the top downtime types of one production place for one period of a history, with explicit
 * start and end times instead of a period key. The two DateTime values are not data members
 * themselves; private string properties carry them under the names PeriodStartTime and
 * PeriodEndTime and convert through the inherited DateTimeToString and StringToDateTime. Because
 * those two members have no Order, they are written before DowntimeTypes, which has Order 1.
 * Between them, alphabetical order puts PeriodEndTime ahead of PeriodStartTime.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.DowntimeType
{
    /// <summary>
    /// The downtime types with most downtime of one production place in one period of the history.
    /// </summary>
    [Serializable]
    [DataContract(Name = "ProdplaceDtTypesHistory", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class ProdplaceDtTypesHistoryDto : BaseDTO
    {
        private DateTime periodStartTime;
        private DateTime periodEndTime;
        /// <summary>
        /// Keeps the caller's list reference as given, with no copy and no null check.
        /// </summary>
        private List<DowntimeTypeDTO> downtimeTypes;

        protected ProdplaceDtTypesHistoryDto() { }

        public ProdplaceDtTypesHistoryDto(int prodplaceId,
            string impMachineId,
            string maintSysExternalId,
            TimeZoneInfo zone,
            DateTime periodStartTime,
            DateTime periodEndTime,
            List<DowntimeTypeDTO> downtimeTypes)
            : base(prodplaceId, impMachineId, maintSysExternalId, zone)
        {
            this.periodStartTime = periodStartTime;
            this.periodEndTime = periodEndTime;
            this.downtimeTypes = downtimeTypes;
        }

        /// <summary>
        /// Has no DataMember, so this value reaches the wire only through
        /// PeriodStartTimeForSerialization below.
        /// </summary>
        [Term("Start of period")]
        public DateTime PeriodStartTime
        {
            get { return periodStartTime; }
            protected set { periodStartTime = value; }
        }
        /// <summary>
        /// Private, yet the data contract serializer still reads it and writes it back during
        /// deserialization, passing through the protected setter of PeriodStartTime.
        /// </summary>
        [DataMember(Name = "PeriodStartTime")]
        private string PeriodStartTimeForSerialization
        {
            get { return DateTimeToString(PeriodStartTime); }
            set { PeriodStartTime = StringToDateTime(value); }
        }

        [Term("End of period")]
        public DateTime PeriodEndTime
        {
            get { return periodEndTime; }
            protected set { periodEndTime = value; }
        }
        /// <summary>
        /// Works the same way as the start time: a string on the wire, a DateTime in code.
        /// </summary>
        [DataMember(Name = "PeriodEndTime")]
        private string PeriodEndTimeForSerialization
        {
            get { return DateTimeToString(PeriodEndTime); }
            set { PeriodEndTime = StringToDateTime(value); }
        }

        /// <summary>
        /// Order 1 puts the list after both period strings, which have no Order.
        /// </summary>
        [DataMember(Order = 1)]
        [Term("Downtime types with most downtime in the period")]
        public List<DowntimeTypeDTO> DowntimeTypes
        {
            get { return downtimeTypes; }
            protected set { downtimeTypes = value; }
        }
    }
}

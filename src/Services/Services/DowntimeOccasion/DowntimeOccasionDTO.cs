/*
 * Reply row for one downtime occasion of a production place, carrying its downtime type, group,
 * loss type, color, times, duration, flag and texts. The constructor forwards the place, ids,
 * period key and zone to BaseDTOForPeriod and keeps the thirteen remaining values in private
 * fields. Public getters read them, and protected setters leave changes to deserialization and
 * subclasses. The two times are DateTime properties kept off the wire: private string properties
 * named BeginTime and EndTime carry them, converted by BaseDTO's date helpers.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.DowntimeOccasion
{
    /// <summary>
    /// One downtime occasion (stop) of a production place. DowntimeTime is in seconds; DTType_Id
    /// stays null while the occasion is uncoded, and EndTime while it lasts.
    /// </summary>
    [Serializable]
    [DataContract(Name = "DowntimeOccasion", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class DowntimeOccasionDTO : BaseDTOForPeriod
    {
        private int dtOccasionId;
        private int? dtTypeId;
        private string dtTypeName;
        private string dtTypeNameLocalized;
        private int? dtTypeGroupId;
        private int? lossType;
        private string color;
        private DateTime beginTime;
        private DateTime? endTime;
        private long downtimeTime;
        private int? flag;
        private string notes;
        private string improvements;

        protected DowntimeOccasionDTO() { }

        /// <summary>
        /// Arguments go by position, and many share a type: five strings (type name, localized
        /// name, color, notes, improvements) and four nullable ints (type, group, loss type, flag).
        /// Swapping two of them compiles unnoticed.
        /// </summary>
        public DowntimeOccasionDTO(int prodplaceId,
            string impMachineId,
            string maintSysExternalId,
            long? periodKeyId,
            TimeZoneInfo zone,
            int dtOccasionId,
            int? dtTypeId,
            string dtTypeName,
            string dtTypeNameLocalized,
            int? dtTypeGroupId,
            int? lossType,
            string color,
            DateTime beginTime,
            DateTime? endTime,
            long downtimeTime,
            int? flag,
            string notes,
            string improvements)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {
            this.dtOccasionId = dtOccasionId;
            this.dtTypeId = dtTypeId;
            this.dtTypeName = dtTypeName;
            this.dtTypeNameLocalized = dtTypeNameLocalized;
            this.dtTypeGroupId = dtTypeGroupId;
            this.lossType = lossType;
            this.color = color;
            this.beginTime = beginTime;
            this.endTime = endTime;
            this.downtimeTime = downtimeTime;
            this.flag = flag;
            this.notes = notes;
            this.improvements = improvements;
        }

        /// <summary>
        /// Orders 1 to 11 run in declaration order; the two time strings have no Order.
        /// </summary>
        [DataMember(Order = 1)]
        [DatabaseField("DowntimeOccasion", "DTOccasion_Id")]
        public int DTOccasion_Id
        {
            get { return dtOccasionId; }
            protected set { dtOccasionId = value; }
        }

        [DataMember(Order = 2)]
        [DatabaseField("DowntimeType", "DTType_Id")]
        public int? DTType_Id
        {
            get { return dtTypeId; }
            protected set { dtTypeId = value; }
        }

        [DataMember(Order = 3)]
        [DatabaseField("DowntimeType", "DTTypeName")]
        public string DTTypeName
        {
            get { return dtTypeName; }
            protected set { dtTypeName = value; }
        }

        /// <summary>
        /// DTTypeName comes from the DowntimeType table, while this localized name comes from
        /// LocalizationEntity.Value, so the two can differ.
        /// </summary>
        [DataMember(Order = 4)]
        [DatabaseField("LocalizationEntity", "Value")]
        public string DTTypeNameLocalized
        {
            get { return dtTypeNameLocalized; }
            protected set { dtTypeNameLocalized = value; }
        }

        [DataMember(Order = 5)]
        [DatabaseField("DowntimeType", "DTTypeGroup_Id")]
        public int? DTTypeGroup_Id
        {
            get { return dtTypeGroupId; }
            protected set { dtTypeGroupId = value; }
        }

        /// <summary>
        /// Read from the DTTypeGroup row, not from the downtime type itself.
        /// </summary>
        [DataMember(Order = 6)]
        [DataDictionaryTerm("LossType")]
        [DatabaseField("DTTypeGroup", "LossType")]
        public int? LossType
        {
            get { return lossType; }
            protected set { lossType = value; }
        }

        [DataMember(Order = 7)]
        [DatabaseField("DowntimeType", "Color")]
        public string Color
        {
            get { return color; }
            protected set { color = value; }
        }

        /// <summary>
        /// No DataMember here; BeginTimeForSerialization stands in for it on the wire.
        /// </summary>
        [DatabaseField("DowntimeOccasion", "BeginTime")]
        public DateTime BeginTime
        {
            get { return beginTime; }
            protected set { beginTime = value; }
        }
        /// <summary>
        /// Having no Order, it is placed ahead of this class's ordered members. Its setter goes
        /// through the BeginTime setter, so the backing field gets the parsed value.
        /// </summary>
        [DataMember(Name = "BeginTime")]
        private string BeginTimeForSerialization
        {
            get { return DateTimeToString(BeginTime); }
            set { BeginTime = StringToDateTime(value); }
        }

        [DatabaseField("DowntimeOccasion", "EndTime")]
        public DateTime? EndTime
        {
            get { return endTime; }
            protected set { endTime = value; }
        }
        /// <summary>
        /// Uses the nullable pair of helpers, so a missing EndTime goes through the DateTime?
        /// conversion rather than the DateTime one.
        /// </summary>
        [DataMember(Name = "EndTime")]
        private string EndTimeForSerialization
        {
            get { return DateTimeNullableToString(EndTime); }
            set { EndTime = StringToDateTimeNullable(value); }
        }

        /// <summary>
        /// In seconds. It is stored as sent, not computed from BeginTime and EndTime here.
        /// </summary>
        [DataMember(Order = 8)]
        [DatabaseField("DowntimeOccasion", "DowntimeTime")]
        public long DowntimeTime
        {
            get { return downtimeTime; }
            protected set { downtimeTime = value; }
        }

        /// <summary>
        /// Flag 2 marks an occasion outside planned production time, as the downtime type counts
        /// read it (DowntimeOccasion.Flag != 2).
        /// </summary>
        [DataMember(Order = 9)]
        [DatabaseField("DowntimeOccasion", "Flag")]
        public int? Flag
        {
            get { return flag; }
            protected set { flag = value; }
        }

        /// <summary>
        /// Notes and Improvements match the fields CodeDowntimeOccasionDTO returns after coding.
        /// </summary>
        [DataMember(Order = 10)]
        [DatabaseField("DowntimeOccasion", "Notes")]
        public string Notes
        {
            get { return notes; }
            protected set { notes = value; }
        }

        [DataMember(Order = 11)]
        [DatabaseField("DowntimeOccasion", "Improvements")]
        public string Improvements
        {
            get { return improvements; }
            protected set { improvements = value; }
        }
    }
}

/*
 * Holds the figures of one downtime type in one period: the type and group ids, names and
 * localized names, colors, loss type, category, stop counts and downtime. The public constructor
 * passes the place, machine, maintenance-system id, period key and zone to BaseDTOForPeriod and
 * stores every other argument unchanged in its field. All properties have protected setters, so
 * after construction or deserialization only the class chain can change them. The members are
 * written after the base class members, in Order 1 to 19.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.DowntimeType
{
    /// <summary>
    /// Downtime figures for one downtime type in a period, with its group's names, color and loss
    /// type, so that DtTypeGroupsWithMostDtTimesClient can sum the types into groups.
    /// </summary>
    [Serializable]
    [DataContract(Name = "DowntimeType", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class DowntimeTypeDTO : BaseDTOForPeriod
    {
        /// <summary>
        /// The type, group, loss type and category ids are nullable, so a row with none of them
        /// still fits; the two int counts and the long totals default to 0.
        /// </summary>
        private int? dtTypeId;
        private int? dtTypeGroupId;
        private int dtoWithinProductionTimeCount;
        private int dtoWithNonemptyDurationCount;
        private string lossTypeLocalized;
        private string dtTypeName;
        private string dtTypeNameLocalized;
        private string dtTypeGroupName;
        private string dtTypeGroupNameLocalized;
        private long downtimeTime;
        private string color;
        private long dtoCount;
        private int? lossType;
        private bool direct;
        private string dtTypeGroupColor;
        private bool? isEquipmentType;
        private int? categoryId;
        private string categoryName;
        private string categoryColor;

        protected DowntimeTypeDTO() { }

        /// <summary>
        /// All 19 values after the zone are positional, and several neighbours share a type, such
        /// as dtTypeName and dtTypeNameLocalized, so a swapped pair still compiles.
        /// </summary>
        public DowntimeTypeDTO(int prodplaceId,
            string impMachineId,
            string maintSysExternalId,
            long? periodKeyId,
            TimeZoneInfo zone,
            int? dtTypeId,
            int? dtTypeGroupId,
            int dtoWithinProductionTimeCount,
            int dtoWithNonemptyDurationCount,
            string lossTypeLocalized,
            string dtTypeName,
            string dtTypeNameLocalized,
            string dtTypeGroupName,
            string dtTypeGroupNameLocalized,
            long downtimeTime,
            string color,
            long dtoCount,
            int? lossType,
            bool direct,
            string dtTypeGroupColor,
            bool? isEquipmentType,
            int? categoryId,
            string categoryName,
            string categoryColor)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {
            this.dtTypeId = dtTypeId;
            this.dtTypeGroupId = dtTypeGroupId;
            this.dtoWithinProductionTimeCount = dtoWithinProductionTimeCount;
            this.dtoWithNonemptyDurationCount = dtoWithNonemptyDurationCount;
            this.lossTypeLocalized = lossTypeLocalized;
            this.dtTypeName = dtTypeName;
            this.dtTypeNameLocalized = dtTypeNameLocalized;
            this.dtTypeGroupName = dtTypeGroupName;
            this.dtTypeGroupNameLocalized = dtTypeGroupNameLocalized;
            this.downtimeTime = downtimeTime;
            this.color = color;
            this.dtoCount = dtoCount;
            this.lossType = lossType;
            this.direct = direct;
            this.dtTypeGroupColor = dtTypeGroupColor;
            this.isEquipmentType = isEquipmentType;
            this.categoryId = categoryId;
            this.categoryName = categoryName;
            this.categoryColor = categoryColor;
        }

        [DataMember(Order = 1)]
        [DatabaseField("DowntimeType", "DTType_Id")]
        public int? DTTypeId
        {
            get { return dtTypeId; }
            protected set { dtTypeId = value; }
        }

        [DataMember(Order = 2)]
        [DatabaseField("DTTypeGroup", "DTTypeGroup_Id")]
        public int? DTTypeGroupId
        {
            get { return dtTypeGroupId; }
            protected set { dtTypeGroupId = value; }
        }

        /// <summary>
        /// The Formula text counts occasions whose Flag is not 2.
        /// </summary>
        [DataMember(Order = 3)]
        [Formula("DowntimeOccasion.Flag != 2")]
        public int DtoWithinProductionTimeCount
        {
            get { return dtoWithinProductionTimeCount; }
            protected set { dtoWithinProductionTimeCount = value; }
        }

        /// <summary>
        /// The Formula adds DowntimeTime &gt; 0 to the previous condition, so these are the same
        /// occasions narrowed to nonzero durations; by that formula this count never exceeds
        /// DtoWithinProductionTimeCount.
        /// </summary>
        [DataMember(Order = 4)]
        [Formula("DowntimeOccasion.Flag != 2 and DowntimeOccasion.DowntimeTime > 0")]
        public int DtoWithNonemptyDurationCount
        {
            get { return dtoWithNonemptyDurationCount; }
            protected set { dtoWithNonemptyDurationCount = value; }
        }

        /// <summary>
        /// LossTypeLocalized, DTTypeNameLocalized and DTTypeGroupNameLocalized all carry the same
        /// LocalizationEntity Value pair and differ only by name and Order.
        /// </summary>
        [DataMember(Order = 5)]
        [DatabaseField("LocalizationEntity", "Value")]
        public string LossTypeLocalized
        {
            get { return lossTypeLocalized; }
            protected set { lossTypeLocalized = value; }
        }

        [DataMember(Order = 6)]
        [DatabaseField("DowntimeType", "DTTypeName")]
        public string DTTypeName
        {
            get { return dtTypeName; }
            protected set { dtTypeName = value; }
        }

        [DataMember(Order = 7)]
        [DatabaseField("LocalizationEntity", "Value")]
        public string DTTypeNameLocalized
        {
            get { return dtTypeNameLocalized; }
            protected set { dtTypeNameLocalized = value; }
        }

        [DataMember(Order = 8)]
        [DatabaseField("DTTypeGroup", "DTTypeGroupName")]
        public string DTTypeGroupName
        {
            get { return dtTypeGroupName; }
            protected set { dtTypeGroupName = value; }
        }

        [DataMember(Order = 9)]
        [DatabaseField("LocalizationEntity", "Value")]
        public string DTTypeGroupNameLocalized
        {
            get { return dtTypeGroupNameLocalized; }
            protected set { dtTypeGroupNameLocalized = value; }
        }

        /// <summary>
        /// The Term measures this duration by planned production time, unlike the plain seconds in
        /// DowntimeStatisticsDTO.
        /// </summary>
        [DataMember(Order = 10)]
        [Term("Downtime duration by [Planned Production Time]")]
        public long DowntimeTime
        {
            get { return downtimeTime; }
            protected set { downtimeTime = value; }
        }

        [DataMember(Order = 11)]
        [DatabaseField("DowntimeType", "Color")]
        public string Color
        {
            get { return color; }
            protected set { color = value; }
        }

        /// <summary>
        /// A long, while the two filtered counts above are ints.
        /// </summary>
        [DataMember(Order = 12)]
        [Term("Count of stops of this DowntimeType")]
        public long DTOCount
        {
            get { return dtoCount; }
            protected set { dtoCount = value; }
        }

        /// <summary>
        /// Nullable here, though DTTypeCommonInfoDTO reads the same DTTypeGroup LossType as a plain
        /// int.
        /// </summary>
        [DataMember(Order = 13)]
        [DatabaseField("DTTypeGroup", "LossType")]
        public int? LossType
        {
            get { return lossType; }
            protected set { lossType = value; }
        }

        /// <summary>
        /// A plain bool, so a missing value reads as false.
        /// </summary>
        [DataMember(Order = 14)]
        [DatabaseField("DowntimeType", "Direct")]
        public bool Direct
        {
            get { return direct; }
            protected set { direct = value; }
        }

        [DataMember(Order = 15)]
        [DatabaseField("DTTypeGroup", "Color")]
        public string DTTypeGroupColor
        {
            get { return dtTypeGroupColor; }
            protected set { dtTypeGroupColor = value; }
        }

        /// <summary>
        /// Nullable, so three states can be sent: true, false or none.
        /// </summary>
        [DataMember(Order = 16)]
        [DatabaseField("DowntimeType", "IsEquipmentType")]
        public bool? IsEquipmentType
        {
            get { return isEquipmentType; }
            protected set { isEquipmentType = value; }
        }

        /// <summary>
        /// CategoryId, CategoryName and CategoryColor come from DowntimeTypeCategory and are
        /// written last, at Order 17 to 19.
        /// </summary>
        [DataMember(Order = 17)]
        [DatabaseField("DowntimeTypeCategory", "Category_Id")]
        public int? CategoryId
        {
            get { return categoryId; }
            protected set { categoryId = value; }
        }

        [DataMember(Order = 18)]
        [DatabaseField("DowntimeTypeCategory", "CategoryName")]
        public string CategoryName
        {
            get { return categoryName; }
            protected set { categoryName = value; }
        }

        [DataMember(Order = 19)]
        [DatabaseField("DowntimeTypeCategory", "Color")]
        public string CategoryColor
        {
            get { return categoryColor; }
            protected set { categoryColor = value; }
        }
    }
}

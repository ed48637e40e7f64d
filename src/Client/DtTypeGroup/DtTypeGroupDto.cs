/*
 * Read-only figures for one downtime type group over a period, built on BaseDTOForPeriod. The
 * public constructor hands the first five arguments to the base and copies the rest into private
 * fields. The properties expose those fields with protected setters, so from outside the values
 * can only be read after construction. DataMember attributes give each member an order, and
 * DatabaseField, Formula and Term attributes attach metadata strings: a source table and column, a
 * filter expression, or a description. The protected parameterless constructor leaves every field
 * at its default: null for the ids and strings and 0 for the counts and duration.
 */
namespace ZENDADOR.Client.DtTypeGroup
{
    using Abstract.Attributes;
    using Abstract.Entities;
    using System;
    using System.Runtime.Serialization;

    public class DtTypeGroupDto : BaseDTOForPeriod 
    {
        /// <summary>
        /// Nullable, so a record built with a null group id keeps null here and does not turn it
        /// into 0.
        /// </summary>
        [DataMember(Order = 0)]
        [DatabaseField("DTTypeGroup", "DTTypeGroup_Id")]
        public int? DTTypeGroupId
        {
            get
            {
                return dtTypeGroupId;
            }

            protected set
            {
                dtTypeGroupId = value;
            }
        }

        /// <summary>
        /// The formula counts occasions whose Flag is not 2.
        /// </summary>
        [DataMember(Order = 0)]
        [Formula("DowntimeOccasion.Flag != 2")]
        public int DtoWithinProductionTimeCount
        {
            get
            {
                return dtoWithinProductionTimeCount;
            }

            protected set
            {
                dtoWithinProductionTimeCount = value;
            }
        }
        /// <summary>
        /// The formula is the one on DtoWithinProductionTimeCount with a further DowntimeTime &gt;
        /// 0 condition added.
        /// </summary>
        [DataMember(Order = 0)]
        [Formula("DowntimeOccasion.Flag != 2 and DowntimeOccasion.DowntimeTime > 0")]
        public int DtoWithNonemptyDurationCount
        {
            get
            {
                return dtoWithNonemptyDurationCount;
            }

            protected set
            {
                dtoWithNonemptyDurationCount = value;
            }
        }
        /// <summary>
        /// Maps to the same LocalizationEntity.Value column as DTTypeGroupNameLocalized, so the
        /// attribute alone does not tell the two apart; only the property does.
        /// </summary>
        [DataMember(Order = 0)]
        [DatabaseField("LocalizationEntity", "Value")]
        public string LossTypeLocalized
        {
            get
            {
                return lossTypeLocalized;
            }

            protected set
            {
                lossTypeLocalized = value;
            }
        }
        /// <summary>
        /// Order 2 is shared with DTTypeGroupNameLocalized, which holds the localized form of the
        /// name.
        /// </summary>
        [DataMember(Order = 2)]
        [DatabaseField("DTTypeGroup", "DTTypeGroupName")]
        public string DTTypeGroupName
        {
            get
            {
                return dtTypeGroupName;
            }

            protected set
            {
                dtTypeGroupName = value;
            }
        }

        [DataMember(Order = 2)]
        [DatabaseField("LocalizationEntity", "Value")]
        public string DTTypeGroupNameLocalized
        {
            get
            {
                return dtTypeGroupNameLocalized;
            }

            protected set
            {
                dtTypeGroupNameLocalized = value;
            }
        }
        /// <summary>
        /// Stored as a long, while the two filtered counts above are ints.
        /// </summary>
        [DataMember(Order = 3)]
        [Term("Downtime duration by [Planned Production Time]")]
        public long DowntimeTime
        {
            get
            {
                return downtimeTime;
            }

            protected set
            {
                downtimeTime = value;
            }
        }
        [DataMember(Order = 4)]
        [Term("DowntimeTypeGroup Color, for Uncoded => Setting 301 ")]
        public string Color
        {
            get
            {
                return color;
            }

            protected set
            {
                color = value;
            }
        }
        /// <summary>
        /// A long, like DowntimeTime, unlike the int counts filtered by the formulas.
        /// </summary>
        [DataMember(Order = 5)]
        [Term("Count of stops of this DowntimeType")] 
        public long DTOCount
        {
            get
            {
                return dtoCount;
            }

            protected set
            {
                dtoCount = value;
            }
        }
        /// <summary>
        /// A nullable int read from DTTypeGroup.LossType; null is kept as it is.
        /// </summary>
        [DataMember(Order = 6)]
        [DatabaseField("DTTypeGroup", "LossType")]
        public int? LossType
        {
            get
            {
                return lossType;
            }

            protected set
            {
                lossType = value;
            }
        }

        /// <summary>
        /// Backing fields are assigned only by the public constructor here. Subclasses can also
        /// change them through the protected setters.
        /// </summary>
        private int? dtTypeGroupId;

        private int dtoWithinProductionTimeCount;

        private int dtoWithNonemptyDurationCount;

        private string lossTypeLocalized;

        private string dtTypeGroupName;

        private string dtTypeGroupNameLocalized;

        private long downtimeTime;

        private string color;

        private long dtoCount; 

        private int? lossType;

        /// <summary>
        /// Calls the base's parameterless constructor, so the period fields the base holds are not
        /// set by this path.
        /// </summary>
        protected DtTypeGroupDto()
        { }

        /// <summary>
        /// Copies every argument one to one, with no validation, so null strings and null ids pass
        /// through unchanged.
        /// </summary>
        public DtTypeGroupDto(int prodplaceId, string impMachineId, string maintSysExternalId, long? periodKeyId, TimeZoneInfo zone,
                                int? dtTypeGroupId, int dtoWithinProductionTimeCount, int dtoWithNonemptyDurationCount, 
                                string lossTypeLocalized, string dtTypeGroupName, string dtTypeGroupNameLocalized, long downtimeTime, 
                                string color, long dtoCount, int? lossType) : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {
            this.dtTypeGroupId = dtTypeGroupId;
            this.dtoWithinProductionTimeCount = dtoWithinProductionTimeCount;
            this.dtoWithNonemptyDurationCount = dtoWithNonemptyDurationCount;
            this.lossTypeLocalized = lossTypeLocalized;
            this.dtTypeGroupName = dtTypeGroupName;
            this.dtTypeGroupNameLocalized = dtTypeGroupNameLocalized;
            this.downtimeTime = downtimeTime;
            this.color = color;
            this.dtoCount = dtoCount;
            this.lossType = lossType;
        }
    }
}

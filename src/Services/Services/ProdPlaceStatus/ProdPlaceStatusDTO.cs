/*
 * Holds a snapshot of one production place's current state: production, calendar and coded status
 * codes, the active downtime with its type, group and loss type, any open andon, and how long the
 * current status has lasted. Every value enters through the long constructor; the properties have
 * protected setters, so outside code can only read them. The two nullable begin times are not data
 * members themselves. Private string properties carry them on the wire through the
 * DateTimeNullableToString and StringToDateTimeNullable conversions. Color and MachineStatus share
 * the same 0 to 6 status codes, which is how a client pairs a colour with a state.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;
using ZENDADOR.Services;

namespace ZENDADOR.Services.Services.ProdPlaceStatus
{
    /// <summary>
    /// The contract Name ProdPlaceStatus and the namespace are what clients see, so renaming the
    /// class leaves the wire format unchanged but editing these values breaks existing clients.
    /// </summary>
    [Serializable]
    [DataContract(Name = "ProdPlaceStatus", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class ProdPlaceStatusDTO : BaseDTO
    {
        /// <summary>
        /// Backing fields for the properties below; they are set once by the constructor and
        /// afterwards only through the protected setters.
        /// </summary>
        private int status;
        private int calendarStatus;
        private int codedStatus;
        private string dTTypeName;
        private string dTTypeNameLocalized;
        private string color;
        private long duration;
        private long actualDuration;
        /// <summary>
        /// The downtime, andon and begin-time fields are nullable so that "no active stop" or "no
        /// open andon" can be sent as an absent value instead of a fake id or date.
        /// </summary>
        private Int32? dTOccasion_Id;
        private Int32? dTType_Id;
        private Int32? dTTypeGroup_Id;
        private DateTime? dTOBeginTime;
        private Int32? lossType;
        private Int32? andon_Id;
        private bool andonStatus;
        private string andonText;
        private DateTime? andonBeginTimeUtc;
        private int machineStatus;

        /// <summary>
        /// Leaves every field at its default (0, null, false); only derived types can use it.
        /// </summary>
        protected ProdPlaceStatusDTO() { }
        /// <summary>
        /// Assigns the arguments to fields one to one with no checks, so callers must already have
        /// resolved the status codes, colour and durations consistently.
        /// </summary>
        public ProdPlaceStatusDTO(int prodplaceId,
                                  String impMachineId,
                                  String maintSysExternalId,
                                  TimeZoneInfo zone,
                                  int status,
                                  int calendarStatus,
                                  int codedStatus,
                                  string dTTypeName,
                                  string dTTypeNameLocalized,
                                  string color,
                                  long duration,
                                  long actualDuration,
                                  Int32? dTOccasion_Id,
                                  Int32? dTType_Id,
                                  Int32? dTTypeGroup_Id,
                                  DateTime? dTOBeginTime,
                                  Int32? lossType,
                                  Int32? andon_Id,
                                  bool andonStatus,
                                  string andonText,
                                  DateTime? andonBeginTimeUtc,
                                  int machineStatus)
            : base(prodplaceId, impMachineId, maintSysExternalId, zone)
        {
            this.status = status;
            this.calendarStatus = calendarStatus;
            this.codedStatus = codedStatus;
            this.dTTypeName = dTTypeName;
            this.dTTypeNameLocalized = dTTypeNameLocalized;
            this.color = color;
            this.duration = duration;
            this.actualDuration = actualDuration;
            this.dTOccasion_Id = dTOccasion_Id;
            this.dTType_Id = dTType_Id;
            this.dTTypeGroup_Id = dTTypeGroup_Id;
            this.dTOBeginTime = dTOBeginTime;
            this.lossType = lossType;
            this.andon_Id = andon_Id;
            this.andonStatus = andonStatus;
            this.andonText = andonText;
            this.andonBeginTimeUtc = andonBeginTimeUtc;
            this.machineStatus = machineStatus;
        }

        /// <summary>
        /// The values follow the Term text: 1 production, 2 rigg time, 0 stop.
        /// </summary>
        [DataMember(Order = 1)]
        [Term("Production status: 1=>Production;2=>RiggTime;0=>Stop")]
        public int Status
        {
            get { return status; }
            protected set { status = value; }
        }

        [DataMember(Order = 2)]
        [Term("Team calendar status: 1=>Active team;0=>No active team")]
        public int CalendarStatus
        {
            get { return calendarStatus; }
            protected set { calendarStatus = value; }
        }

        /// <summary>
        /// 1 only when a stop is active and already coded; an uncoded stop and no stop both give 0.
        /// </summary>
        [DataMember(Order = 3)]
        [Term("0=>No active stop or Active stop is uncoded;1=>Active stop is Coded")]
        public int CodedStatus
        {
            get { return codedStatus; }
            protected set { codedStatus = value; }
        }

        [DataMember(Order = 4)]
        [DatabaseField("DowntimeType", "DTTypeName")]
        public string DTTypeName
        {
            get { return dTTypeName; }
            protected set { dTTypeName = value; }
        }

        /// <summary>
        /// Shares Order 4 with DTTypeName; for equal Order the serializer sorts by name, so
        /// DTTypeName is written first and DTTypeNameLocalized second.
        /// </summary>
        [DataMember(Order = 4)]
        [DatabaseField("LocalizationEntity", "Value")]
        public string DTTypeNameLocalized
        {
            get { return dTTypeNameLocalized; }
            protected set { dTTypeNameLocalized = value; }
        }

        /// <summary>
        /// Follows the same 0 to 6 codes as MachineStatus. Code 0 uses a fixed colour literal; 1, 2
        /// and 5 take their colour from numbered settings; 3, 4 and 6 take the active downtime
        /// type's own colour.
        /// </summary>
        [DataMember(Order = 5)]
        [Term("One of the statuses : " +
            "\r\n            0=>Not scheduled=>#808080;" +
            "\r\n            1=>Production=>Setting#423;" +
            "\r\n            2=>Uncoded Downtime=>Setting#301;" +
            "\r\n            3=>Coded Downtime=>DowntimeType.Color;" +
            "\r\n            4=>Changeover=>DowntimeType.Color;" +
            "\r\n            5=>Long Changeover=>Setting#1113;" +
            "\r\n            6=>No Planned Production Time=>DowntimeType.Color")]
        public string Color
        {
            get { return color; }
            protected set { color = value; }
        }

        /// <summary>
        /// Counts only the planned-production part of the current status. For a status that began
        /// 600 seconds ago, ActualDuration is 600, while this value covers only the planned
        /// production time inside that span.
        /// </summary>
        [DataMember(Order = 6)]
        [Term("Duration in seconds of current status by Planned production time")]
        public long Duration
        {
            get { return duration; }
            protected set { duration = value; }
        }

        /// <summary>
        /// Wall-clock seconds since the current status started, per the Formula attribute.
        /// </summary>
        [DataMember(Order = 7)]
        [Term("Duration in seconds of current status")]
        [Formula("=Now-CurrentStatus.StartTime")]
        public long ActualDuration
        {
            get { return actualDuration; }
            protected set { actualDuration = value; }
        }

        /// <summary>
        /// DTOccasion_Id and DTType_Id both use Order 8, so they are written in alphabetical order
        /// of their names.
        /// </summary>
        [DataMember(Order = 8)]
        [DatabaseField("DowntimeOccasion", "DTOccasion_Id")]
        public Int32? DTOccasion_Id
        {
            get { return dTOccasion_Id; }
            protected set { dTOccasion_Id = value; }
        }

        [DataMember(Order = 8)]
        [DatabaseField("DowntimeType", "DTType_Id")]
        public Int32? DTType_Id
        {
            get { return dTType_Id; }
            protected set { dTType_Id = value; }
        }

        [DataMember(Order = 9)]
        [DatabaseField("DowntimeType", "DTTypeGroup_Id")]
        public Int32? DTTypeGroup_Id
        {
            get { return dTTypeGroup_Id; }
            protected set { dTTypeGroup_Id = value; }
        }

        /// <summary>
        /// This DateTime? has no DataMember and is never serialized directly; only the string
        /// property below reaches the wire, under the name DTOBeginTime.
        /// </summary>
        [DatabaseField("DowntimeOccasion", "BeginTime")]
        public DateTime? DTOBeginTime
        {
            get { return dTOBeginTime; }
            protected set { dTOBeginTime = value; }
        }
        /// <summary>
        /// Has no Order, so the serializer writes it before all the ordered members. The getter
        /// converts the date on serialization; the setter parses it back during deserialization and
        /// writes through the protected setter.
        /// </summary>
        [DataMember(Name = "DTOBeginTime")]
        private String DTOBeginTimeForSerialization
        {
            get
            {
                return DateTimeNullableToString(DTOBeginTime);
            }
            set
            {
                DTOBeginTime = StringToDateTimeNullable(value);
            }
        }

        [DataMember(Order = 11)]
        [DataDictionaryTerm("LossType")]
        [DatabaseField("DTTypeGroup", "LossType")]
        public Int32? LossType
        {
            get { return lossType; }
            protected set { lossType = value; }
        }

        [DataMember(Order = 12)]
        [DatabaseField("AndonStatus", "Andon_Id")]
        public Int32? Andon_Id
        {
            get { return andon_Id; }
            protected set { andon_Id = value; }
        }

        /// <summary>
        /// True when the place has an andon record whose EndTimeUtc is null. It shares Order 12
        /// with Andon_Id, so the alphabetical tie-break writes Andon_Id first.
        /// </summary>
        [DataMember(Order = 12)]
        [Term("record in table [AndonStatus] with [EndTimeUtc] = null on corresponding ProdPlace")]
        public bool AndonStatus
        {
            get { return andonStatus; }
            protected set { andonStatus = value; }
        }

        [DataMember(Order = 13)]
        [DatabaseField("AndonStatus", "AndonText")]
        public string AndonText
        {
            get { return andonText; }
            protected set { andonText = value; }
        }

        /// <summary>
        /// Same pattern as DTOBeginTime: this property is not a data member and is carried by the
        /// string property below under the name AndonBeginTimeUtc.
        /// </summary>
        [DatabaseField("AndonStatus", "BeginTimeUtc")]
        public DateTime? AndonBeginTimeUtc
        {
            get { return andonBeginTimeUtc; }
            protected set { andonBeginTimeUtc = value; }
        }
        [DataMember(Name = "AndonBeginTimeUtc")]
        private String AndonBeginTimeUtcForSerialization
        {
            get
            {
                return DateTimeNullableToString(AndonBeginTimeUtc);
            }
            set
            {
                AndonBeginTimeUtc = StringToDateTimeNullable(value);
            }
        }

        /// <summary>
        /// Uses the same codes as Color, so a client can match this state to the colour sent beside
        /// it.
        /// </summary>
        [DataMember(Order = 15)]
        [Term("One of the statuses : " +
            "\r\n            0=>Not scheduled;" +
            "\r\n            1=>Production;" +
            "\r\n            2=>Uncoded Downtime;" +
            "\r\n            3=>Coded Downtime;" +
            "\r\n            4=>Changeover;" +
            "\r\n            5=>Long Changeover;" +
            "\r\n            6=>No Planned Production Time")]
        public int MachineStatus
        {
            get { return machineStatus; }
            protected set { machineStatus = value; }
        }
    }
}

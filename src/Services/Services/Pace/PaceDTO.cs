namespace ZENDADOR.Services.Services.Pace
{
    #region Using Directives

    using System;
    using System.Runtime.Serialization;

    using ZENDADOR.Abstract.Attributes;
    using ZENDADOR.Abstract.Entities;

    #endregion // Using Directives


    /// <summary>
    /// This class represents the production speed - or pace.
    /// </summary>
    [DataContract(Name = "Pace", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class PaceDTO : BaseDTOForPeriod
    {
        #region Constructor

        /// <summary>
        /// This constructor is used for deserialization
        /// </summary>
        public PaceDTO() { }

        /// <summary>
        /// Only the identity fields are set here; all pace values are filled in afterwards through
        /// the public setters.
        /// </summary>
        public PaceDTO(int prodplaceId, string impMachineId, string maintSysExternalId, long? periodKeyId, TimeZoneInfo zone)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {
        }

        #endregion


        /// <summary>
        /// This value indicates how many pieces - or which ever units the user has selected - is executed per time unit.
        /// The time unit is also selected by the user.
        /// 
        /// Technically this is a quotient which represents how many pieces per time unit are produced.
        /// </summary>
        [DataMember(Order = 1), Term("=Pace units/[TimeLabel]")]
        public double Pace
        {
            // Pace is units per chosen time unit; for example 600 approved units over 3600 seconds
            // with TimeCoef 60 gives 10 units per minute.
            get;
            set;
        }

        /// <summary>
        /// This value indicates how many seconds - or which ever other unit the time is weighed with - is required per production unit.
        /// </summary>
        [DataMember(Order = 2), DataDictionaryTerm("Pace")]
        public double PaceInSeconds
        {
            // Inverse of pace in seconds per unit; the same 600 units in 3600 seconds give 6.
            get;
            set;
        }

        /// <summary>
        /// This is the value that is used when calculating the pace in TimeUnits. Such as pieces / 60 if the TimeUnit is minutes.
        /// </summary>
        [DataMember(Order = 3), Term("[Coeff] from dbo.fnAX_Std_SettingValue_GetUnitData()")]
        public int TimeCoef
        {
            // Seconds per chosen time unit, for example 60 for minutes and 3600 for hours; zero
            // would make any division by it fail.
            get;
            set;
        }

        /// <summary>
        /// The approved amount is the number of units that the machine has produced and are also OK.
        /// </summary>
        [DataMember(Order = 4), DataDictionaryTerm("Approved Amount")]
        public long ApprovedAmount
        {
            // Unlike the other records, the amount here is a whole number.
            get;
            set;
        }

        /// <summary>
        /// Planned production time acts as the time base for the pace quotient; when it is zero,
        /// pace is undefined.
        /// </summary>
        [DataMember(Order = 5), DataDictionaryTerm("Planned Production Time")]
        public long PlannedProductionTime
        {
            get;
            set;
        }

        /// <summary>
        /// This property hold the units that the user wants - it is retrieved from the database so that it is still according to the user settings.
        /// </summary>
        [DataMember(Order = 6), Term("dbo.fnAX_Std_SettingValue_GetStringByID(200)")]
        public string Units
        {
            get;
            set;
        }
        [DataMember(Order = 7), Term("[Code] from dbo.fnAX_Std_SettingValue_GetUnitData()")]
        public string TimeLabel
        {
            // A short code for the time unit used to label Pace, and it should match TimeCoef.
            get;
            set;
        }
    }
}

/*
 * Describes the bounds and length of one period for a production place. FromDate and ToDate live
 * in nullable fields and have protected setters. They are not data members; private string
 * properties named FromDate and ToDate carry them through serialization, converting with the base
 * class helpers. Duration is serialized directly as a number.
 */
namespace ZENDADOR.Services.Services.PeriodDates
{
    #region Using Directives

    using System;
    using System.Runtime.Serialization;

    using ZENDADOR.Abstract.Attributes;
    using ZENDADOR.Abstract.Entities;

    #endregion // Using Directives
    

    [DataContract(Name = "PeriodDates", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class PeriodDatesDTO: BaseDTOForPeriod
    {
        #region Constructor

        /// <summary>
        /// This constructor is used for deserialization
        /// </summary>
        protected PeriodDatesDTO() { }

        /// <summary>
        /// The duration is taken as passed and is not computed from fromDate and toDate.
        /// </summary>
        public PeriodDatesDTO(int prodplaceId, string impMachineId, string maintSysExternalId, long? periodKeyId, TimeZoneInfo zone,
                              DateTime? fromDate, DateTime? toDate, long duration)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {
            this.fromDate = fromDate;
            this.toDate = toDate;
            this.duration = duration;
        }

        #endregion

        #region Properties


        private Nullable<DateTime> fromDate;

        [Term("Start of period")]
        public Nullable<DateTime> FromDate
        {
            get { return this.fromDate; }
            protected set { this.fromDate = value; }
        }
        /// <summary>
        /// On deserialization this setter writes FromDate through its protected setter, which a
        /// private member of the same class is allowed to call.
        /// </summary>
        [DataMember(Name = "FromDate")]
        private string FromDateForSerialization
        {
            get { return DateTimeNullableToString(this.FromDate); }
            set { this.FromDate = StringToDateTimeNullable(value); }
        }

        private Nullable<DateTime> toDate;
        [Term("End of period")]
        public Nullable<DateTime> ToDate
        {
            get { return this.toDate; }
            protected set { this.toDate = value; }
        }
        /// <summary>
        /// This mirrors FromDateForSerialization for the end of the period, sent on the wire under
        /// the name ToDate.
        /// </summary>
        [DataMember(Name = "ToDate")]
        private string ToDateForSerialization
        {
            get { return DateTimeNullableToString(this.ToDate); }
            set { this.ToDate = StringToDateTimeNullable(value); }
        }
        
        private Int64 duration;
        /// <summary>
        /// The Term gives the unit as seconds, so a one-hour period holds 3600.
        /// </summary>
        [DataMember(Order = 3), Term("Period duration in seconds")]
        public Int64 Duration
        {
            get { return this.duration; }
            protected set { this.duration = value; }
        }
       
        #endregion


    }
}

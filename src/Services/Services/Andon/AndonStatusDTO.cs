/*
 * Describes one andon status entry for a production place, with its id, text, user and four UTC
 * timestamps. Each nullable DateTime is kept out of the contract and is sent as a string through a
 * private property that reuses the public name. That property converts with
 * ZendadorDateTimeSerialization in both directions. The private properties hold no state of their
 * own, so setting the string during deserialization is what fills the public timestamp.
 */
using System;
using System.Runtime.Serialization;
using ZENDADOR.Abstract.Entities;

namespace ZENDADOR.Services.Services.Andon
{
    [DataContract(Name = "AndonStatus", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class AndonStatusDTO
    {
        [DataMember]
        public int? AndonId
        {
            get;
            set;
        }

        /// <summary>
        /// This is not a data member. The contract sees the value only through
        /// BeginTimeUtcForSerialization below.
        /// </summary>
        public DateTime? BeginTimeUtc
        {
            get;
            set;
        }

        /// <summary>
        /// DataMember also works on private members, so this string is serialized. The Name gives
        /// it the element name BeginTimeUtc.
        /// </summary>
        [DataMember(Name = "BeginTimeUtc")]
        private string BeginTimeUtcForSerialization
        {
            get { return ZendadorDateTimeSerialization.DateTimeNullableToString(BeginTimeUtc); }
            set { BeginTimeUtc = ZendadorDateTimeSerialization.StringToDateTimeNullable(value); }
        }



        public DateTime? EndTimeUtc
        {
            get;
            set;
        }

        [DataMember(Name = "EndTimeUtc")]
        private string EndTimeUtcForSerialization
        {
            get { return ZendadorDateTimeSerialization.DateTimeNullableToString(EndTimeUtc); }
            set { EndTimeUtc = ZendadorDateTimeSerialization.StringToDateTimeNullable(value); }
        }


        [DataMember]
        public string Text
        {
            get;
            set;
        }

        [DataMember]
        public int ProdPlaceId
        {
            get;
            set;
        }

        [DataMember]
        public int? UserId
        {
            get;
            set;
        }

        public DateTime? CreatedUtc
        {
            get;
            set;
        }

        [DataMember(Name = "CreatedUtc")]
        private string CreatedUtcForSerialization
        {
            get { return ZendadorDateTimeSerialization.DateTimeNullableToString(CreatedUtc); }
            set { CreatedUtc = ZendadorDateTimeSerialization.StringToDateTimeNullable(value); }
        }

        public DateTime? UpdatedUtc
        {
            get;
            set;
        }

        [DataMember(Name = "UpdatedUtc")]
        private string UpdatedUtcForSerialization
        {
            get { return ZendadorDateTimeSerialization.DateTimeNullableToString(UpdatedUtc); }
            set { UpdatedUtc = ZendadorDateTimeSerialization.StringToDateTimeNullable(value); }
        }
        public AndonStatusDTO()
        {
        }
    }
}

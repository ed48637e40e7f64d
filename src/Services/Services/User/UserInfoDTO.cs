/*
 * Carries a user's account, profile and preference fields as one contract, all as public settable
 * properties. Most members are explicitly ordered. The Updated timestamp travels as a string
 * through ZendadorDateTimeSerialization rather than as a DataContract DateTime. UserPermissionsDTO
 * reuses this type as its User member.
 */
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.User
{
    /// <summary>
    /// Data members are ordered 0 to 24; the Updated string member has no Order and is written
    /// before them.
    /// </summary>
    [DataContract(Name = "UserInfo", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class UserInfoDTO
    {
        /// <summary>
        /// Non-nullable, so a message missing this member deserializes with User_Id 0.
        /// </summary>
        [DataMember(Order = 0)]
        public int User_Id { get; set; }

        [DataMember(Order = 1)]
        public string UserName { get; set; }

        [DataMember(Order = 2)]
        public string Password { get; set; }

        [DataMember(Order = 3)]
        public int? DBA { get; set; }

        [DataMember(Order = 4)]
        public int? LastDB { get; set; }

        [DataMember(Order = 5)]
        public int? Login { get; set; }

        [DataMember(Order = 6)]
        public string Rights { get; set; }

        [DataMember(Order = 7)]
        public string Settings { get; set; }

        /// <summary>
        /// Carries no DataMember; only the private string member below puts it on the wire.
        /// </summary>
        public DateTime? Updated { get; set; }
        /// <summary>
        /// Private string member under the name Updated, so the wire format comes from
        /// ZendadorDateTimeSerialization and not from the default DateTime encoding.
        /// </summary>
        [DataMember(Name = "Updated")]
        private String UpdatedForSerialization
        {
            // The getter converts on every serialization. The setter runs during deserialization
            // and replaces Updated with the parsed value.
            get { return ZendadorDateTimeSerialization.DateTimeNullableToString(Updated); }
            set { Updated = ZendadorDateTimeSerialization.StringToDateTimeNullable(value); }
        }

        /// <summary>
        /// Orders jump from 7 to 9; the serializer only sorts, so the missing 8 changes nothing on
        /// the wire.
        /// </summary>
        [DataMember(Order = 9)]
        public int? Flag { get; set; }

        [DataMember(Order = 10)]
        public string Extra { get; set; }

        [DataMember(Order = 11)]
        public string LastLoggedInOS { get; set; }

        [DataMember(Order = 12)]
        public string ScadaPPConfig { get; set; }

        [DataMember(Order = 13)]
        public string StatusPPConfig { get; set; }

        [DataMember(Order = 14)]
        public string CustomOSConfig { get; set; }

        [DataMember(Order = 15)]
        public string FirstName { get; set; }

        [DataMember(Order = 16)]
        public string LastName { get; set; }

        [DataMember(Order = 17)]
        public string Email { get; set; }

        [DataMember(Order = 18)]
        public string PhoneNumber { get; set; }

        [DataMember(Order = 19)]
        public string LastLoggedInDepartments { get; set; }

        [DataMember(Order = 20)]
        public string Language { get; set; }

        /// <summary>
        /// Nullable, so the client sees three states: true, false and null.
        /// </summary>
        [DataMember(Order = 21)]
        public bool? AllOS { get; set; }

        [DataMember(Order = 22)]
        public bool? Deleted { get; set; }

        [DataMember(Order = 23)]
        public string Theme { get; set; }

        /// <summary>
        /// Non-nullable int, so an absent member deserializes as 0 rather than null.
        /// </summary>
        [DataMember(Order = 24)]
        public int EmployeeNumber { get; set; }
    }
}

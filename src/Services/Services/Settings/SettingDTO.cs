/*
 * Holds one setting for clients: the subject's id and name, the setting's value as a string, and
 * the subject's type. It stands alone, with no base class, place identity or time zone. All four
 * members use Order 1, so the serializer breaks the tie alphabetically and writes SubjectId,
 * SubjectName, Type and then Value.
 */
namespace ZENDADOR.Services.Services.Settings
{
    using ZENDADOR.Abstract.Attributes;
    using System;
	using System.Runtime.Serialization;
	using ZENDADOR.Services;

    /// <summary>
    /// Contract name Setting; clients bind to that name, not to SettingDTO.
    /// </summary>
    [DataContract(Name = "Setting", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class SettingDTO
    {
        private int subjectId;


        private string subjectName;


        /// <summary>
        /// Kept as a raw string whatever the subject's type.
        /// </summary>
        private string value;


        private string type;

        /// <summary>
        /// Leaves the id at 0 and the strings null; only derived types can call it.
        /// </summary>
        protected SettingDTO() { }
        public SettingDTO(int subjectId,
                          string subjectName,
                          string value,
                          string type)
        {
            this.subjectId = subjectId;
            this.subjectName = subjectName;
            this.value = value;
            this.type = type;
        }

        [DatabaseField("SettingValue", "SettingSubject_Id")]
        [DataMember(Order = 1)]
        public int SubjectId
        {
            get
            {
                return this.subjectId;
            }
            protected set
            {
                this.subjectId = value;
            }
        }

        [DatabaseField("SettingSubject", "SettingSubjectName")]
        [DataMember(Order = 1)]
        public string SubjectName
        {
            get
            {
                return this.subjectName;
            }
            protected set
            {
                this.subjectName = value;
            }
        }

        /// <summary>
        /// Per its Term, this is the most recent value, taken by descending SettingPreset_Id.
        /// </summary>
        [DatabaseField("SettingValue", "SettingValue")]
        [Term("Most recent value(order by SettingPreset_Id desc)")]
        [DataMember(Order = 1)]
        public string Value
        {
            get
            {
                return this.value;
            }
            protected set
            {
                this.value = value;
            }
        }

        /// <summary>
        /// Read from the SettingSubject table's SettingType column, so it belongs to the subject
        /// rather than to this value.
        /// </summary>
        [DatabaseField("SettingSubject", "SettingType")]
        [DataMember(Order = 1)]
        public string Type
        {
            get
            {
                return type;
            }
            protected set
            {
                type = value;
            }
        }


    }
}

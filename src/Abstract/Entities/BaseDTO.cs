/*
 * Base of reply rows tied to one production place. The place id sits in a protected field behind a
 * virtual data member, and the machine and maintenance-system ids are plain data members. The four
 * date helpers forward to ZendadorDateTimeSerialization, so subclasses such as DowntimeOccasionDTO
 * turn their date properties into wire strings the same way.
 */
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Abstract.Entities
{
    /// <summary>
    /// Base of every reply row that belongs to one production place. The time zone stays off the
    /// wire, so deserialized rows have it null.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public abstract class BaseDTO
    {
        protected int prodplaceId;

        protected BaseDTO()
        {
        }

        public BaseDTO(int prodplaceId, string impMachineId, string maintSysExternalId, TimeZoneInfo zone)
        {
            this.prodplaceId = prodplaceId;
            ImpMachine_Id = impMachineId;
            MaintSysExternal_Id = maintSysExternalId;
            TimeZone = zone;
        }

        /// <summary>
        /// Virtual, but both accessors use prodplaceId, so an override that bypasses the field
        /// could make the constructor's value and the serialized value differ.
        /// </summary>
        [DataMember]
        public virtual int ProdPlace_Id
        {
            get { return prodplaceId; }
            set { prodplaceId = value; }
        }

        [DataMember]
        public string ImpMachine_Id { get; set; }

        [DataMember]
        public string MaintSysExternal_Id { get; set; }

        public TimeZoneInfo TimeZone { get; set; }

        protected string DateTimeToString(DateTime date) => ZendadorDateTimeSerialization.DateTimeToString(date);

        protected DateTime StringToDateTime(string content) => ZendadorDateTimeSerialization.StringToDateTime(content);

        protected string DateTimeNullableToString(DateTime? date) => ZendadorDateTimeSerialization.DateTimeNullableToString(date);

        protected DateTime? StringToDateTimeNullable(string content) => ZendadorDateTimeSerialization.StringToDateTimeNullable(content);
    }
}

using System;
using System.Runtime.Serialization;
using ZENDADOR.Abstract.Entities;

namespace ZENDADOR.Services.Services.LogBookNote
{
    /// <summary>
    /// Logbook notes of one production place; ProdPlace_Id -1 holds the notes connected to no
    /// place. UnreadCount counts the notes the asked signature has not read.
    /// </summary>
    [DataContract(Name = "LogBookNoteStatus", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class LogBookNoteStatus
    {
        /// <summary>
        /// The data contract serializer fills the members without calling any constructor.
        /// </summary>
        protected LogBookNoteStatus() { }

        [DataMember(Order = 1)]
        public int? ProdPlace_Id { get; protected set; }

        [DataMember(Order = 2)]
        public int NoteCount { get; protected set; }

        [DataMember(Order = 3)]
        public int UnreadCount { get; protected set; }

        public DateTime? LastNoteTime { get; protected set; }

        [DataMember(Name = "LastNoteTime", Order = 4)]
        private string LastNoteTimeForSerialization
        {
            get { return ZendadorDateTimeSerialization.DateTimeNullableToString(LastNoteTime); }
            set { LastNoteTime = ZendadorDateTimeSerialization.StringToDateTimeNullable(value); }
        }
    }
}

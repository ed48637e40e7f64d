using System;
using System.Runtime.Serialization;
using ZENDADOR.Abstract.Entities;

namespace ZENDADOR.Services.Services.OperatorTask.TaskHistory
{
    /// <summary>
    /// One occurrence of an operator task at a production place: when it was due, when and by whom
    /// it was done. Status is the task state's integer.
    /// </summary>
    [DataContract(Name = "Task", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class TaskDto
    {
        /// <summary>
        /// The data contract serializer fills the members without calling any constructor.
        /// </summary>
        protected TaskDto() { }

        [DataMember(Order = 1)]
        public int Task_Id { get; protected set; }

        [DataMember(Order = 2)]
        public int TaskEntity_Id { get; protected set; }

        [DataMember(Order = 3)]
        public int ProdPlace_Id { get; protected set; }

        [DataMember(Order = 4)]
        public string Name { get; protected set; }

        [DataMember(Order = 5)]
        public int Status { get; protected set; }

        public DateTime? DueTime { get; protected set; }

        [DataMember(Name = "DueTime", Order = 6)]
        private string DueTimeForSerialization
        {
            get { return ZendadorDateTimeSerialization.DateTimeNullableToString(DueTime); }
            set { DueTime = ZendadorDateTimeSerialization.StringToDateTimeNullable(value); }
        }

        /// <summary>
        /// Null while the task is not done.
        /// </summary>
        public DateTime? DoneTime { get; protected set; }

        [DataMember(Name = "DoneTime", Order = 7)]
        private string DoneTimeForSerialization
        {
            get { return ZendadorDateTimeSerialization.DateTimeNullableToString(DoneTime); }
            set { DoneTime = ZendadorDateTimeSerialization.StringToDateTimeNullable(value); }
        }

        [DataMember(Order = 8)]
        public string UserName { get; protected set; }
    }
}

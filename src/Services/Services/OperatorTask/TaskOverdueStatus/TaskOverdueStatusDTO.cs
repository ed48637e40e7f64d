using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.OperatorTask.TaskOverdueStatus
{
    /// <summary>
    /// How many operator tasks of one production place are overdue now.
    /// </summary>
    [DataContract(Name = "TaskOverdueStatus", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class TaskOverdueStatusDTO : BaseDTO
    {
        private int overdueCount;

        /// <summary>
        /// The data contract serializer fills the fields without calling any constructor.
        /// </summary>
        protected TaskOverdueStatusDTO() { }

        public TaskOverdueStatusDTO(int prodplaceId, string impMachineId, string maintSysExternalId, TimeZoneInfo zone, int overdueCount)
            : base(prodplaceId, impMachineId, maintSysExternalId, zone)
        {
            this.overdueCount = overdueCount;
        }

        [DataMember(Order = 1)]
        public int OverdueCount
        {
            get { return overdueCount; }
            protected set { overdueCount = value; }
        }
    }
}

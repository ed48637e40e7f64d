/*
 * Pairs a downtime type group with the total duration of the stops that belong to it, for one
 * production place, as a serializable DTO on BaseDTO. Both values come in through the constructor,
 * and groupId is null when the caller leaves it out.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.DowntimeTypeGroup
{
    [DataContract(Name = "DTTypeGroupDuration", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class DTTypeGroupDurationDTO : BaseDTO
    {
        private long duration;
        /// <summary>
        /// Null when no group id was passed, and then serialized as nil.
        /// </summary>
        private int? groupId;

        protected DTTypeGroupDurationDTO()
        {   }

        public DTTypeGroupDurationDTO(int prodplaceId,
                                      string impMachineId,
                                      string maintSysExternalId,
                                      TimeZoneInfo zone,
                                      long duration, int? groupId = null)
            : base(prodplaceId, impMachineId, maintSysExternalId, zone)
        {
            this.duration = duration;
            this.groupId = groupId;
        }

        [DataMember(Order = 2)]
        [Term("Total duration of stops that belong to the DTTypeGroup")]
        public long Duration
        {
            get { return duration; }
            protected set { duration = value; }
        }

        /// <summary>
        /// Has the same Order as Duration, so the serializer orders the two by name and writes
        /// Duration before GroupId.
        /// </summary>
        [DataMember(Order = 2)]
        [DatabaseField("DTTypeGroup", "DTTypeGroup_Id")]
        public int? GroupId
        {
            get { return groupId; }
            protected set { groupId = value; }
        }
    }
}

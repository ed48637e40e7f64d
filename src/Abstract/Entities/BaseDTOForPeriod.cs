/*
 * Adds a nullable period key to the per-place base. The constructor hands the place fields and
 * zone to BaseDTO and keeps the key, which goes on the wire through the virtual PeriodKeyId.
 */
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Abstract.Entities
{
    /// <summary>
    /// Base of every reply row that belongs to one production place and one period.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public abstract class BaseDTOForPeriod : BaseDTO
    {
        protected long? periodKeyId;

        protected BaseDTOForPeriod()
        {
        }

        public BaseDTOForPeriod(int prodplaceId, string impMachineId, string maintSysExternalId, long? periodKeyId, TimeZoneInfo zone)
            : base(prodplaceId, impMachineId, maintSysExternalId, zone)
        {
            this.periodKeyId = periodKeyId;
        }

        /// <summary>
        /// Both accessors use periodKeyId, which is what the constructor sets.
        /// </summary>
        [DataMember]
        public virtual long? PeriodKeyId
        {
            get { return periodKeyId; }
            set { periodKeyId = value; }
        }
    }
}

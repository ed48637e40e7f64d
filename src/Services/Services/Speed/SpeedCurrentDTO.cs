/*
 * Reports the current speed of one production place: speed, speed in seconds, average cycle time,
 * a time coefficient, a time label and units. The constructor only passes the identifying values
 * to BaseDTO. Every speed value therefore starts at its default, 0 or null, until it is set.
 * Unlike the period DTOs, these public setters are open to any caller.
 */
using System;
using System.Runtime.Serialization;
using ZENDADOR.Abstract.Entities;

namespace ZENDADOR.Services.Services.Speed
{
    [DataContract(Name = "SpeedCurrent", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class SpeedCurrentDTO : BaseDTO
    {
        /// <summary>
		/// Creates SpeedCurrentDTO.
		/// </summary>
		protected SpeedCurrentDTO() : base() { }

        public SpeedCurrentDTO(int prodplaceId, string impMachineId, string maintSysExternalId, TimeZoneInfo zone) :
            base(prodplaceId, impMachineId, maintSysExternalId, zone)
        {
        }

        [DataMember(Order = 1)]
        public double CurrentSpeed
        {
            get;
            set;
        }

        [DataMember(Order = 2)]
        public double CurrentSpeedInSeconds
        {
            get;
            set;
        }

        [DataMember(Order = 3)]
        public double AvarageCycleTime
        {
            get;
            set;
        }

        [DataMember(Order = 4)]
        public int TimeCoef
        {
            get;
            set;
        }

        [DataMember(Order = 5)]
        public string TimeLabel
        {
            get;
            set;
        }

        [DataMember(Order = 6)]
        public string Units
        {
            get;
            set;
        }

    }
}

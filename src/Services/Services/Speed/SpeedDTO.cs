/*
 * Carries one speed result for a production place and period as a data contract named "Speed". The
 * base class BaseDTOForPeriod receives the identity values: place id, machine id, external id,
 * period key and time zone. This class adds the speed and cycle-time measures, the time
 * coefficient, the produced amount, the available time and the unit labels. The constructor sets
 * every value once, and nothing is computed or checked here. The protected setters and the
 * protected empty constructor let subclasses and deserialization fill an instance.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.Speed
{
    /// <summary>    
    /// Represents a SpeedDTO object.    
    /// </summary>    
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data", Name = "Speed")]
    public class SpeedDTO : BaseDTOForPeriod
    {
        /// <summary>
        /// Each backing field matches one constructor parameter and one property. Only the
        /// constructor and the protected setters write them.
        /// </summary>
        private double speed;
        private double speedInSeconds;
        private double cycleTime;
        private double machineCycleTime;
        private int timeCoef;
        private long totalProducedAmount;
        private long availTime;
        private string units;
        private string timeLabel;

        /// <summary>
        /// Only subclasses and serialization can create an empty instance this way. Every field
        /// then keeps its default of 0 or null.
        /// </summary>
        protected SpeedDTO()
        { }

        /// <summary>
        /// The five identity arguments go to the base constructor, which runs before any field
        /// below is assigned.
        /// </summary>
        public SpeedDTO(
            int prodplaceId,
            string impMachineId,
            string maintSysExternalId,
            long? periodKeyId,
            TimeZoneInfo zone,
            double speed,
            double speedInSeconds,
            double cycleTime,
            double machineCycleTime,
            int timeCoef,
            long totalProducedAmount,
            long availTime,
            string units,
            string timeLabel)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {
            // Values are stored exactly as passed, with no range check or unit conversion. A null
            // units or timeLabel, a negative amount or a zero speed is kept unchanged.
            this.speed = speed;
            this.speedInSeconds = speedInSeconds;
            this.cycleTime = cycleTime;
            this.machineCycleTime = machineCycleTime;
            this.timeCoef = timeCoef;
            this.totalProducedAmount = totalProducedAmount;
            this.availTime = availTime;
            this.units = units;
            this.timeLabel = timeLabel;
        }

        /// <summary>
        /// Property defines Speed
        /// </summary>
        [DataMember(Order = 1)]
        [Term("=Speed units/[TimeLabel] ")]
        public double Speed
        {
            // The Term text relates Speed to Units per TimeLabel, while SpeedInSeconds holds the
            // seconds-based figure. This class does no conversion between the two, so the caller
            // must supply consistent values.
            get { return speed; }
            protected set { speed = value; }
        }

        /// <summary>
        /// Property defines Speed in Seconds
        /// </summary>
        [DataMember(Order = 2)]
        [DataDictionaryTerm("Speed")]
        public double SpeedInSeconds
        {
            get { return speedInSeconds; }
            protected set { speedInSeconds = value; }
        }

        /// <summary>
        /// Property defines Cycle Time
        /// </summary>
        [DataMember(Order = 3)]
        [DataDictionaryTerm("Cycle Time")]
        public double CycleTime
        {
            get { return cycleTime; }
            protected set { cycleTime = value; }
        }

        /// <summary>
        /// This member shares Order 3 with CycleTime. The data contract serializer writes members
        /// of equal order alphabetically, so CycleTime precedes MachineCycleTime on the wire.
        /// </summary>
        [DataMember(Order = 3)]
        [DataDictionaryTerm("Machine Cycle Time")]
        public double MachineCycleTime
        {
            get { return machineCycleTime; }
            protected set { machineCycleTime = value; }
        }

        /// <summary>
        /// Property defines Coeff
        /// </summary>
        [DataMember(Order = 4)]
        [Term("[Coeff] from dbo.fnAX_Std_SettingValue_GetUnitData()")]
        public int TimeCoef
        {
            // The Term attributes on TimeCoef, Units and TimeLabel name database setting functions
            // as their described source. Nothing in this class reads those functions.
            get { return timeCoef; }
            protected set { timeCoef = value; }
        }

        /// <summary>
        /// Property defines Produced Amount OEE
        /// </summary>
        [DataMember(Order = 5)]
        [DataDictionaryTerm("Produced Amount OEE")]
        public long TotalProducedAmount
        {
            get { return totalProducedAmount; }
            protected set { totalProducedAmount = value; }
        }

        /// <summary>
        /// Property defines Produced Time With in Orders
        /// </summary>
        [DataMember(Order = 6)]
        [DataDictionaryTerm("Production Time Within Orders")]
        public long AvailTime
        {
            get { return availTime; }
            protected set { availTime = value; }
        }

        /// <summary>
        /// Property defines Units
        /// </summary>
        [DataMember(Order = 7)]
        [Term("dbo.fnAX_Std_SettingValue_GetStringByID(200)")]
        public string Units
        {
            get { return units; }
            protected set { units = value; }
        }

        /// <summary>
        /// Property defines Code
        /// </summary>
        [DataMember(Order = 8)]
        [Term("[Code] from dbo.fnAX_Std_SettingValue_GetUnitData()")]
        public string TimeLabel
        {
            get { return timeLabel; }
            protected set { timeLabel = value; }
        }
    }
}

/*
 * Reuses the SpeedWithGoalDTO fields to carry speed and goal figures for a factory division.
 * prodplaceId holds the division id, which FactoryDivisionId returns. periodKeyId holds the
 * division type, which DivisionType casts to FactoryDivision. The ProdPlace_Id getter reports 0
 * and the PeriodKeyId getter reports null, while both setters still write the underlying fields.
 */
using System;
using System.Runtime.Serialization;
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Services.Services.Speed;

namespace ZENDADOR.Client.Speed
{
    [DataContract(Name = "FactoryDivisionSpeedWithGoal", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class FactoryDivisionSpeedWithGoal : SpeedWithGoalDTO
    {
        public FactoryDivisionSpeedWithGoal(int prodplaceId, string impMachineId, string maintSysExternalId, long? periodKeyId, System.TimeZoneInfo zone, double speed, double speedInSeconds, double cycleTime, double speedGoal, double speedGoalInSeconds, double cycleTimeGoal, int timeCoef, long totalProducedAmount, long availTime, string units, string timeLabel) : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone, speed, speedInSeconds, cycleTime, speedGoal, speedGoalInSeconds, cycleTimeGoal, timeCoef, totalProducedAmount, availTime, units, timeLabel)
        {
        }

        /// <summary>
        /// Reads always give 0; the setter keeps the value for FactoryDivisionId.
        /// </summary>
        public override int ProdPlace_Id 
        { 
            get 
            { 
                return 0;
            } 
            set
            { 
                this.prodplaceId = value;
            }
        }

        public int FactoryDivisionId
        {
            get { return prodplaceId; }
        }

        public FactoryDivision DivisionType
        {
            // Throws if periodKeyId is null; a stored key of 1 gives the FactoryDivision member
            // whose value is 1.
            get { return (FactoryDivision) this.periodKeyId.Value; }
        }

        /// <summary>
        /// Reads always give null; the setter stores the division type for DivisionType.
        /// </summary>
        public override long? PeriodKeyId 
        {
            get { return null;} 
            set
            { 
                this.periodKeyId = value;
            }
        }
    }
}

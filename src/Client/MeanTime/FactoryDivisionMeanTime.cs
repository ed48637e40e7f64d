/*
 * Reuses the MeanTimeDto fields to carry mean-time figures for a factory division instead of a
 * production place. prodplaceId holds the division id, which FactoryDivisionId returns.
 * periodKeyId holds the division type, which DivisionType casts to FactoryDivision. The
 * ProdPlace_Id and PeriodKeyId getters return fixed values, 0 and null, while their setters still
 * store into those fields. The contract name is FactoryDivisionAmountWithGoal.
 */
using System;
using System.Runtime.Serialization;
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Services.Services.MeanTime;

namespace ZENDADOR.Client.MeanTime
{
    [DataContract(Name = "FactoryDivisionAmountWithGoal", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class FactoryDivisionMeanTime : MeanTimeDto
    {

        public FactoryDivisionMeanTime(int prodplaceId, string impMachineId, string maintSysExternalId, long? periodKeyId, System.TimeZoneInfo zone, int shedTime, int planProdTime, int prodTime, float? availability, float? availabilityGoal, float? technicalAvailability, float? technicalAvailabilityGoal, float mcbf, float mtbf, float mttr, float motbf, int changeOver, float mtta, float mtbd, float mpabf) : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone, shedTime, planProdTime, prodTime, availability, availabilityGoal, technicalAvailability, technicalAvailabilityGoal, mcbf, mtbf, mttr, motbf, changeOver, mtta, mtbd, mpabf)
        {
        }

        /// <summary>
        /// Reads always give 0; writes land in prodplaceId, which FactoryDivisionId exposes.
        /// </summary>
        public override int ProdPlace_Id 
        { 
            get{ return 0;} 
            set{ this.prodplaceId = value;}
        }

        public int FactoryDivisionId
        {
            get { return prodplaceId; }
        }

        public FactoryDivision DivisionType
        {
            // Throws if periodKeyId is null. A stored key of 2 gives the FactoryDivision member
            // whose value is 2.
            get { return (FactoryDivision)this.periodKeyId.Value; }

        }

        /// <summary>
        /// Reads always give null; writes store the value that DivisionType decodes.
        /// </summary>
        public override long? PeriodKeyId 
        {
            get { return null;} 
            set{ this.periodKeyId = value;}
        }
    }
}

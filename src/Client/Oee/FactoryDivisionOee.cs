/*
 * An OEE record for a factory division that reuses all of OEEDTO's fields and constructor. The
 * getters are redirected: ProdPlace_Id reads 0 and PeriodKeyId reads null, while their setters
 * still write the prodplaceId and periodKeyId fields. Those stored values come back out through
 * FactoryDivisionId and through DivisionType, which casts periodKeyId to FactoryDivision. The
 * DataContract attribute gives the serialized type the name FactoryDivisionOee in the stated
 * namespace.
 */
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Services.Services.OEE;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Client.Oee
{
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data", Name = "FactoryDivisionOee")]
	public class FactoryDivisionOee : OEEDTO
    {
        /// <summary>
        /// Every argument is forwarded unchanged and in the same order to OEEDTO.
        /// </summary>
        public FactoryDivisionOee(int prodplaceId, string impMachineId, string maintSysExternalId, long? periodKeyId, System.TimeZoneInfo zone, double? oee, double? oee_capped, double? availability, double? availability_capped, double? performance, double? performance_capped, double? quality, double? quality_capped, long planTime, double oeeGoal, double availabilityGoal, double performanceGoal, double qualityGoal, double? loading, double? teep, int totalTime, int shedTime, int availTime, double totalProducedAmount, double totalScrappedAmount, int productionTimeWithinOrders, int productionTimeAfterSystemLoss, int productionTimeOutsideOrders, float estimProdTime, int plannedDowntime, int availabilityLoss, float qualityLoss, float speedLoss, float performanceLoss, int systemLoss, float totalLoss, int runTime, float adequateProdTime, float? utilization, float? iee) : 
                                base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone, oee, oee_capped, availability, availability_capped, 
                                    performance, performance_capped, quality, quality_capped, planTime, oeeGoal, availabilityGoal, performanceGoal, qualityGoal, 
                                    loading, teep, totalTime, shedTime, availTime, totalProducedAmount, totalScrappedAmount, productionTimeWithinOrders, 
                                    productionTimeAfterSystemLoss, productionTimeOutsideOrders, estimProdTime, plannedDowntime, availabilityLoss, qualityLoss, 
                                    speedLoss, performanceLoss, systemLoss, totalLoss, runTime, adequateProdTime, utilization, iee)
        {}

        /// <summary>
        /// The getter is fixed at 0, whatever was stored. For example, setting 7 leaves
        /// ProdPlace_Id at 0 while FactoryDivisionId reads 7.
        /// </summary>
        public override int ProdPlace_Id 
        {
            get
            {
                return 0;
            }
            set
            {
                prodplaceId = value;
            }
        }

        /// <summary>
        /// Read-only, and the only way to get the stored prodplaceId back out.
        /// </summary>
        public int FactoryDivisionId 
        {
            get
            {
                return prodplaceId;
            }
        }

        /// <summary>
        /// PeriodKey_Id
        /// </summary>
        public FactoryDivision DivisionType 
        {
            // The division type travels in periodKeyId; this throws if periodKeyId has no value.
            get
            {
                // An enum cast does not check its value, so a periodKeyId of 99 gives
                // (FactoryDivision)99 even if no member has that value.
                return (FactoryDivision)periodKeyId.Value;
            }
        }
        
        /// <summary>
        /// Setting 2 stores 2, which DivisionType then reads, while PeriodKeyId itself still
        /// returns null.
        /// </summary>
        public override long? PeriodKeyId
        {
            get
            {
                return null;
            }

            set
            {
                periodKeyId = value;
            }
        }
    }
}

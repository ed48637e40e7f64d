/*
 * Reuses the RealProductionTimeDTO fields to carry production time for a factory division.
 * prodplaceId holds the division id, which FactoryDivisionId returns. periodKeyId holds the
 * division type, which DivisionType casts to FactoryDivision. The ProdPlace_Id getter always
 * returns 0 and the PeriodKeyId getter always returns null, while their setters store into the
 * backing fields.
 */
using System;
using System.Runtime.Serialization;
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Services.Services.ProductionTime;

namespace ZENDADOR.Client.ProductionTime
{
    [DataContract(Name = "FactoryDivisionProdutionTime", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class FactoryDivisionProdutionTime : RealProductionTimeDTO
    {
        public FactoryDivisionProdutionTime(int prodplaceId, string impMachineId, string maintSysExternalId, long? periodKeyId, System.TimeZoneInfo zone, long realProductionTime, long productionTimeOutsideOrders, long productionTimeOutsideScheduledTime) 
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone, realProductionTime, productionTimeOutsideOrders, productionTimeOutsideScheduledTime)
        {
        }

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
            // Throws if periodKeyId is null; a stored key of 3 gives the FactoryDivision member
            // whose value is 3.
            get { return (FactoryDivision)this.periodKeyId.Value; }

        }

        public override long? PeriodKeyId 
        {
            get { return null;} 
            set{ this.periodKeyId = value;}
        }
    }
}

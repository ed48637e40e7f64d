/*
 * A detailed OEE history row for a factory division, with the same redirection as
 * FactoryDivisionOee. ProdPlace_Id reads 0 and PeriodKeyId reads null, while their setters store
 * values that FactoryDivisionId and DivisionType return. No constructor is declared, so values
 * arrive only through the setters.
 */
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Services.Services.OEE;
using System.Runtime.Serialization;

namespace ZENDADOR.Client.Oee
{
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data", Name = "FactoryDivisionOeeHistoryDetailed")]
    public class FactoryDivisionOeeHistoryDetailedDto : OeeHistoryDetailedDto
    {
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

        public int FactoryDivisionId
        {
            get
            {
                return prodplaceId;
            }
        }

        public FactoryDivision DivisionType
        {
            get
            {
                // Throws InvalidOperationException when periodKeyId is null. Values are cast
                // without range checks.
                return (FactoryDivision)periodKeyId.Value;
            }
        }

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

/*
 * Turns the changeover-time record into a per-division record: the prodplace id field carries the
 * division id and the period key field carries the division type, while ProdPlace_Id and
 * PeriodKeyId are overridden to read as 0 and null.
 */
using System;
using ZENDADOR.Abstract.Entities;
using System.Runtime.Serialization;
using ZENDADOR.Services.Services.ChangeOver;


namespace ZENDADOR.Client.ChangeOver
{

    [DataContract(Name = "FactoryDivisionChangeOverTime",
        Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class FactoryDivisionChangeOverTime : ChangeOverTimeDTO
    {
        public FactoryDivisionChangeOverTime(int prodplaceId, string impMachineId, string maintSysExternalId,
            long? periodKeyId, TimeZoneInfo zone, long changeOverTime, float? averageChangeOverTime, int count) : base(prodplaceId, impMachineId, maintSysExternalId,
            periodKeyId, zone, changeOverTime, averageChangeOverTime, count)
        {
        }

        public override int ProdPlace_Id
        {
            get => 0;
            set => prodplaceId = value;
        }

        public int FactoryDivisionId => prodplaceId;
        /// <summary>
        /// Throws InvalidOperationException when periodKeyId is null, since Value is read without a
        /// check.
        /// </summary>
        public FactoryDivision DivisionType => (FactoryDivision)periodKeyId.Value;

        public override long? PeriodKeyId
        {
            get => null;
            set => periodKeyId = value;
        }
    }
}

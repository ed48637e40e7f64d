/*
 * Holds a production place's counter totals (execution time, produced amount and machine cycles)
 * with its last update time and units, as a serializable DTO on BaseDTO. The update time crosses
 * the wire as a string, through a private property that uses the base class's conversion helpers.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.CounterValues
{
    [DataContract(Name = "CounterValues", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class CounterValuesDTO : BaseDTO
    {
        protected CounterValuesDTO()
        { }

        public CounterValuesDTO(int prodplaceId, string impMachineId, string maintSysExternalId, TimeZoneInfo zone)
            : base(prodplaceId, impMachineId, maintSysExternalId, zone)
        { }

        [DataMember(Order = 1)]
        [DatabaseField("AXI_CounterValues", "TotalExecutionTime")]
        public int TotalExecutionTime { get; set; }

        [DataMember(Order = 2)]
        [DatabaseField("AXI_CounterValues", "TotalProducedAmount")]
        public double TotalProducedAmount { get; set; }

        [DataMember(Order = 3)]
        [DatabaseField("AXI_CounterValues", "MachineCycleAmount")]
        public double MachineCycleAmount { get; set; }

        /// <summary>
        /// There is no DataMember here, so this DateTime is never written directly;
        /// UpdatedForSerialization carries it under the same member name.
        /// </summary>
        [DatabaseField("AXI_CounterValues", "Updated")]
        public DateTime Updated { get; set; }

        /// <summary>
        /// Has no Order, so DataContractSerializer writes it ahead of this class's ordered members.
        /// </summary>
        [DataMember(Name = "Updated")]
        private string UpdatedForSerialization
        {
            get { return this.DateTimeToString(Updated); }
            set { this.Updated = this.StringToDateTime(value); }
        }

        [DataMember(Order = 5)]
        [Term(" [dbo].[fnZENDADOR_Std_ProdPlaceUnit]([ProdPlace_Id])")]
        public string Units { get; set; }
    }
}

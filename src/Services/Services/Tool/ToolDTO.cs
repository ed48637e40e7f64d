/*
 * Reports the state of one tool: its id, machine cycle count, total produced amount and last
 * update time. The constructor sets all four, and properties with protected setters expose them.
 * Updated is a non-nullable DateTime kept out of the contract. It is sent as a string named
 * Updated through a private property that converts with ZendadorDateTimeSerialization.
 */
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.Tool
{
    /// <summary>
    /// DTO object for tool request.
    /// </summary>
    [DataContract(Name = "Tool", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class ToolDto
    {
        private string id;
        private float cycles;
        private float amount;
        private DateTime updated;

        /// <summary>
        /// Creates ToolDto.
        /// </summary>
        protected ToolDto() { }

        /// <summary>
        /// Copies the four values without checks. The id may be null, and the float counts are
        /// stored as given.
        /// </summary>
        public ToolDto(string id, float cycles, float amount, DateTime updated)
        {
            this.id = id;
            this.cycles = cycles;
            this.amount = amount;
            this.updated = updated;
        }

        [DataMember]
        public string ToolId
        {
            get { return this.id; }
            protected set { this.id = value; }
        }

        [DataMember]
        public float MachineCycleAmount
        {
            get { return this.cycles; }
            protected set { this.cycles = value; }
        }

        [DataMember]
        public float TotalProducedAmount
        {
            get { return this.amount; }
            protected set { this.amount = value; }
        }

        /// <summary>
        /// Because this value is non-nullable, its string round trip uses DateTimeToString and
        /// StringToDateTime, not the nullable helpers.
        /// </summary>
        public DateTime Updated
        {
            get { return this.updated; }
            protected set { this.updated = value; }
        }

        [DataMember(Name = "Updated")]
        private string UpdatedForSerialization
        {
            get { return ZendadorDateTimeSerialization.DateTimeToString(Updated); }
            set { Updated = ZendadorDateTimeSerialization.StringToDateTime(value); }
        }
    }
}

/*
 * Reports how often one scrap type occurred at a production place in a period, along with that
 * type's attributes from the ScrapType table: name, description, SecondRate, active flag, colour,
 * short name, cost, ERP code and rework flag. It extends BaseDTOForPeriod for the place identity,
 * period key and zone. Every value is fixed at construction and read-only outside derived types.
 * All data members lack Order, so the wire order is alphabetical by name.
 */
namespace ZENDADOR.Services.Services.ScrapType
{
    using ZENDADOR.Abstract.Attributes;
    using ZENDADOR.Abstract.Entities;
    using System;
	using System.Runtime.Serialization;
	using ZENDADOR.Services;

    /// <summary>
    /// The contract name ScrapTypeOccurrence drops the DTO suffix; clients bind to that name.
    /// </summary>
    [DataContract(Name = "ScrapTypeOccurrence", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class ScrapTypeOccurrenceDTO : BaseDTOForPeriod
    {
        /// <summary>
        /// long, so counts above the int range can be held.
        /// </summary>
        private long occurrences;

        /// <summary>
        /// Not nullable here, unlike in ScrapStatisticsDTO and ScrapByArticle, so every occurrence
        /// row must belong to a real scrap type.
        /// </summary>
        private int scrapType_Id;

        private string name;

        private string description;

        private long secondRate;

        private bool active;

        private string color;

        private string shortName;

        /// <summary>
        /// Nullable cost, so a type without a cost sends no value rather than 0.
        /// </summary>
        private double? cost;

        private string erpCode;

        /// <summary>
        /// Nullable, so an unset rework flag stays distinct from false.
        /// </summary>
        private bool? rework;

        /// <summary>
        /// Leaves every field at its default; only derived types can call it.
        /// </summary>
        protected ScrapTypeOccurrenceDTO() { }

        /// <summary>
        /// Five base arguments followed by eleven values copied to fields unchanged; argument order
        /// must match these parameters exactly, because several are strings of the same type.
        /// </summary>
        public ScrapTypeOccurrenceDTO(int prodplaceId,
                                   String impMachineId,
                                   String maintSysExternalId,
                                   long? periodKeyId,
                                   TimeZoneInfo zone,
                                   long occurrences,
                                   int scrapType_Id,
                                   string name,
                                   string description,
                                   long secondRate,
                                   bool active,
                                   string color,
                                   string shortName,
                                   double? cost,
                                   string erpCode,
                                   bool? rework)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {
            this.occurrences = occurrences;
            this.scrapType_Id = scrapType_Id;
            this.name = name;
            this.description = description;
            this.secondRate = secondRate;
            this.active = active;
            this.color = color;
            this.shortName = shortName;
            this.cost = cost;
            this.erpCode = erpCode;
            this.rework = rework;
        }

        /// <summary>
        /// Per its Term, the number of scraps of this type in the period.
        /// </summary>
        [DataMember]
        [Term("Number of scraps")]
        public long Occurrences
        {
            get { return occurrences; }
            protected set { occurrences = value; }
        }

        [DataMember]
        [DatabaseField("ScrapType", "ScrapType_Id")]
        public int ScrapType_Id
        {
            get { return scrapType_Id; }
            protected set { scrapType_Id = value; }
        }

        [DataMember]
        [DatabaseField("ScrapType", "Name")]
        public string Name
        {
            get { return name; }
            protected set { name = value; }
        }

        [DataMember]
        [DatabaseField("ScrapType", "Description")]
        public string Description
        {
            get { return description; }
            protected set { description = value; }
        }

        /// <summary>
        /// Taken straight from the ScrapType table's SecondRate column.
        /// </summary>
        [DataMember]
        [DatabaseField("ScrapType", "SecondRate")]
        public long SecondRate
        {
            get { return secondRate; }
            protected set { secondRate = value; }
        }

        /// <summary>
        /// Reflects the type's Active column, so a row can report occurrences for a type that is
        /// now inactive.
        /// </summary>
        [DataMember]
        [DatabaseField("ScrapType", "Active")]
        public bool Active
        {
            get { return active; }
            protected set { active = value; }
        }

        [DataMember]
        [DatabaseField("ScrapType", "Color")]
        public string Color
        {
            get { return color; }
            protected set { color = value; }
        }

        [DataMember]
        [DatabaseField("ScrapType", "ShortName")]
        public string ShortName
        {
            get { return shortName; }
            protected set { shortName = value; }
        }

        [DataMember]
        [DatabaseField("ScrapType", "Cost")]
        public double? Cost
        {
            get { return cost; }
            protected set { cost = value; }
        }

        [DataMember]
        [DatabaseField("ScrapType", "ErpCode")]
        public string ErpCode
        {
            get { return erpCode; }
            protected set { erpCode = value; }
        }

        [DataMember]
        [DatabaseField("ScrapType", "Rework")]
        public bool? Rework
        {
            get { return rework; }
            protected set { rework = value; }
        }
	}
}

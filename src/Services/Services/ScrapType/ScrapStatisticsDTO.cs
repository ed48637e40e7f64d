/*
 * Reports scrap statistics for one scrap type at one operator station over a period, including the
 * scrapped amount, record count, optional total cost, the station's unit and the type's colour. It
 * extends BaseDTOForPeriod, so each row also carries the place identity, the optional period key
 * and the time zone. Values are fixed by the constructor and are read-only outside derived types.
 * The data members have no Order, so they go on the wire in alphabetical order.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;
using ZENDADOR.Services;

namespace ZENDADOR.Services.Services.ScrapType
{
    /// <summary>
    /// Unlike the other contracts here, this one keeps the DTO suffix in its contract Name.
    /// </summary>
    [DataContract(Name = "ScrapStatisticsDTO", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class ScrapStatisticsDTO : BaseDTOForPeriod
    {
        /// <summary>
        /// The scrap type id and the cost are nullable, so a row with no scrap type or no known
        /// cost can still be sent.
        /// </summary>
        private int operatorStation_Id;
        private int? scrapType_Id;
        private string name;
        private double scrappedAmount;
        private int scrapOccasionCount;
        private double? costTotal;
        private string unit;
        private string color;

        /// <summary>
        /// Leaves all values at their defaults; only derived types can call it.
        /// </summary>
        protected ScrapStatisticsDTO() { }
        /// <summary>
        /// The first five arguments go to the base; the rest are stored in fields unchanged.
        /// </summary>
        public ScrapStatisticsDTO(int prodplaceId,
                                  String impMachineId,
                                  String maintSysExternalId,
                                  long? periodKeyId,
                                  TimeZoneInfo zone,
                                  int operatorStation_Id,
                                  int? scrapType_Id,
                                  string name,
                                  double scrappedAmount,
                                  int scrapOccasionCount,
                                  double? costTotal,
                                  string unit,
                                  string color)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {
            this.operatorStation_Id = operatorStation_Id;
            this.scrapType_Id = scrapType_Id;
            this.name = name;
            this.scrappedAmount = scrappedAmount;
            this.scrapOccasionCount = scrapOccasionCount;
            this.costTotal = costTotal;
            this.unit = unit;
            this.color = color;
        }


        [DatabaseField("OperatorStation", "OperatorStation_Id")]
        [DataMember]
        public int OperatorStation_Id
        {
            get { return operatorStation_Id; }
            protected set { operatorStation_Id = value; }
        }

        [DatabaseField("ScrapType", "ScrapType_Id")]
        [DataMember]
        public int? ScrapType_Id
        {
            get { return scrapType_Id; }
            protected set { scrapType_Id = value; }
        }

        [DatabaseField("ScrapType", "Name")]
        [DataMember]
        public string Name
        {
            get { return name; }
            protected set { name = value; }
        }

        /// <summary>
        /// Expressed in the unit given by Unit, which comes from the operator station and not from
        /// the scrap type.
        /// </summary>
        [DataDictionaryTerm("Scrapped Amount")]
        [DataMember]
        public double ScrappedAmount
        {
            get { return scrappedAmount; }
            protected set { scrappedAmount = value; }
        }

        /// <summary>
        /// Counts scrap records, separate from the summed quantity in ScrappedAmount.
        /// </summary>
        [Term("= Number of Scrap records")]
        [DataMember]
        public int ScrapOccasionCount
        {
            get { return scrapOccasionCount; }
            protected set { scrapOccasionCount = value; }
        }

        /// <summary>
        /// Per its Term, this is CostPerUnit times ScrappedAmount; for example, 2.5 per unit and 40
        /// units give 100. The value is taken as given and is not recomputed here.
        /// </summary>
        [Term("= CostPerUnit * ScrappedAmount")]
        [DataMember]
        public double? CostTotal
        {
            get { return costTotal; }
            protected set { costTotal = value; }
        }

        [DatabaseField("OperatorStation", "Unit")]
        [DataMember]
        public string Unit
        {
            get { return unit; }
            protected set { unit = value; }
        }

        /// <summary>
        /// The colour comes from the ScrapType table, so every row for the same scrap type shares
        /// it.
        /// </summary>
        [DatabaseField("ScrapType", "Color")]
        [DataMember]
        public string Color
        {
            get { return color; }
            protected set { color = value; }
        }
    }
}

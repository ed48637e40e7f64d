/*
 * Defines the wire shapes for overridden article data. OverridenArticleDTO is one article record
 * tied to an operator station by OperatorStation_Id. Every one of its contract members carries
 * both DataMember and XmlIgnore, so only the DataContract serializer writes them, and because none
 * has an Order they go out alphabetically. OverridenArticleFilterResult has no DataContract
 * attribute. It holds a list of OperatorStationWithOverridenArticlesDTO items plus nullable paging
 * counters.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;

namespace ZENDADOR.Services.Articles.Services.Article
{
    /// <summary>
    /// Shares its contract name and namespace with the other ZENDADOR.Data contracts, so clients see
    /// it as OverridenArticle and renaming the class does not change the wire contract.
    /// </summary>
    [DataContract(Name = "OverridenArticle", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class OverridenArticleDTO
    {
        [DataMember]
        [XmlIgnore]
        public int OperatorStation_Id { get; set; }

        [DataMember]
        [XmlIgnore]
        public int Id { get; set; }

        [DataMember]
        [XmlIgnore]
        public string Number { get; set; }

        [DataMember]
        [XmlIgnore]
        public string Description { get; set; }

        [DataMember]
        [XmlIgnore]
        public string Sort { get; set; }

        [DataMember]
        [XmlIgnore]
        public DateTime? Updated { get; set; }

        [DataMember]
        [XmlIgnore]
        public string Notes { get; set; }

        /// <summary>
        /// Nullable, so the client sees three states for this flag: true, false and null.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public bool? notActive { get; set; }

        /// <summary>
        /// Uses the project's own TimeSpan type, not System.TimeSpan, so the serialized shape comes
        /// from ZENDADOR.Abstract.Entities.
        /// </summary>
        [XmlIgnore]
        [DataMember]
        public ZENDADOR.Abstract.Entities.TimeSpan GoalCycleTime { get; set; }

        /// <summary>
        /// Uses the same project TimeSpan type as GoalCycleTime, so both durations share one
        /// serialized shape.
        /// </summary>
        [XmlIgnore]
        [DataMember]
        public ZENDADOR.Abstract.Entities.TimeSpan ChangeoverTime { get; set; }

        [DataMember]
        [XmlIgnore]
        public double? AmountPerPulseStart { get; set; }

        [DataMember]
        [XmlIgnore]
        public double? AmountPerPulseEnd { get; set; }

        [DataMember]
        [XmlIgnore]
        public double? ScrappedAmountPerPulse { get; set; }

        [DataMember]
        [XmlIgnore]
        public string ScrappedAmountUnitName { get; set; }

        [DataMember]
        [XmlIgnore]
        public double? NumberOfPersons { get; set; }

        [DataMember]
        [XmlIgnore]
        public double? MaterialCostPerUnit { get; set; }

        [DataMember]
        [XmlIgnore]
        public string[] CS { get; set; }

        /// <summary>
        /// Has XmlIgnore but no DataMember, so under the DataContract attribute it is left out of
        /// both serialized forms and exists only on in-memory instances.
        /// </summary>
        [XmlIgnore]
        public List<ArticleDocument> Document { get; set; }

        [DataMember]
        [XmlIgnore]
        public double? DistributionFactor { get; set; }
    }

    public class OverridenArticleFilterResult
    {
        public List<OperatorStationWithOverridenArticlesDTO> OperatorStations { get; set; }

        /// <summary>
        /// The three paging counters are nullable, so a result can be built and returned with no
        /// paging information filled in.
        /// </summary>
        public int? CurrentPage { get; set; }

        public int? TotalPages { get; set; }

        public int? TotalArticles { get; set; }

        /// <summary>
        /// Starts the list empty, so callers can add stations right away without a null check.
        /// </summary>
        public OverridenArticleFilterResult()
        {
            OperatorStations = new List<OperatorStationWithOverridenArticlesDTO>();
        }
    }
}

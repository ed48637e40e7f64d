/*
 * Holds the full article as returned to callers, using enum-style names such as Number,
 * Description and Sort rather than column names. Times are TimeSpan objects, and the ten custom
 * strings are gathered into one CS array. Every member carries XmlIgnore, so XmlSerializer writes
 * none of its values.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ZENDADOR.Services.Articles.Services.Article;

namespace ZENDADOR.Services.Articles
{
    public class ArticleDetailedDTO
    {
        /// <summary>
        /// Both collections start empty, so callers can add documents and station attributes
        /// without a null check. OSesAttributes is typed as IList, so a setter may substitute
        /// another list type.
        /// </summary>
        public ArticleDetailedDTO()
        {
            this.Document = new List<ArticleDocument>();
            OSesAttributes = new List<ArticleOperatorStationAttributesDTO>();
        }

        [DataMember]
        [XmlIgnore]
        public int Id { get; set; }

        [DataMember]
        [XmlIgnore]
        public string Number { get; set; }

        [DataMember]
        [XmlIgnore]
        public string Description { get; set; }

        /// <summary>
        /// Sort is text here, although the mapper ties ArticleField.Sort to the ArticleType column,
        /// which ArticleDTO holds as int?.
        /// </summary>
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
        /// A nullable bool here, while ArticleDTO keeps the member of the same name as int?.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public bool? notActive { get; set; }

        [XmlIgnore]
        [DataMember]
        public ZENDADOR.Abstract.Entities.TimeSpan GoalCycleTime { get; set; }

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

        /// <summary>
        /// One array in place of ArticleDTO's ten separate CS members; nothing here fixes its
        /// length.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public string[] CS { get; set; }

        [DataMember]
        [XmlIgnore]
        public IList<ArticleOperatorStationAttributesDTO> OSesAttributes { get; set; }

        /// <summary>
        /// The only member without DataMember, so the data-contract path leaves documents out even
        /// though the constructor creates the list.
        /// </summary>
        [XmlIgnore]
        public List<ArticleDocument> Document { get; set; }

        [DataMember]
        [XmlIgnore]
        public double DistributionFactor { get; set; }
    }
}

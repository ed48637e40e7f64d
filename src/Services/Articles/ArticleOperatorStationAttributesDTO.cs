/*
 * Per-operator-station values for an article, the element type of ArticleReconnectDTO.Attributes
 * and ArticleDetailedDTO.OSesAttributes. Under XmlSerializer, only the article id, station id,
 * station name and scrapped unit name are written, all as attributes. Every other member is
 * XmlIgnore. Under data contracts the ordered members run 1 to 4 and 7 to 14.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ZENDADOR.Services.Articles.Services.Article;
namespace ZENDADOR.Services.Articles
{
    [DataContract]
    public class ArticleOperatorStationAttributesDTO
    {

        public ArticleOperatorStationAttributesDTO()
        {
            this.Document = new List<ArticleDocument>();
        }

        [DataMember(Order = 1)]
        [XmlAttribute]
        public int Article_Id { get; set; }

        [DataMember(Order = 2)]
        [XmlAttribute]
        public int OperatorStation_Id { get; set; }

        [DataMember(Order = 3)]
        [XmlAttribute(AttributeName = "OperatorStationName")]
        public string OperatorStationName { get; set; }

        [DataMember(Order = 4)]
        [XmlIgnore]
        public string Notes { get; set; }

        /// <summary>
        /// With no Order value, GoalCycleTime and ChangeoverTime are written before every ordered
        /// member, ahead of Article_Id.
        /// </summary>
        [XmlIgnore]
        [DataMember]
        public ZENDADOR.Abstract.Entities.TimeSpan GoalCycleTime { get; set; }

        [XmlIgnore]
        [DataMember]
        public ZENDADOR.Abstract.Entities.TimeSpan ChangeoverTime { get; set; }

        [DataMember(Order = 7)]
        [XmlIgnore]
        public double? NumberOfPersons { get; set; }

        [XmlIgnore]
        [DataMember(Order = 8)]
        public double? AmountPerPulseStart { get; set; }

        [XmlIgnore]
        [DataMember(Order = 9)]
        public double? AmountPerPulseEnd { get; set; }
        [XmlIgnore]
        [DataMember(Order = 10)]
        public double? ScrappedAmountPerPulse { get; set; }

        [DataMember(Order = 11)]
        [XmlAttribute]
        public string ScrappedAmountUnitName { get; set; }

        [XmlIgnore]
        [DataMember(Order =12)]
        public double? MaterialCostPerUnit { get; set; }

        [XmlIgnore]
        [DataMember(Order = 13)]
        public string[] CS { get; set; }

        [DataMember(Order = 14)]
        [XmlIgnore]
        public double? DistributionFactor { get; set; }

        /// <summary>
        /// Marked XmlIgnore and lacking DataMember, so neither serializer path carries the
        /// documents.
        /// </summary>
        [XmlIgnore]
        public List<ArticleDocument> Document { get; set; }
    }
}

/*
 * Defines the wire shapes for articles and a two-way lookup between article field enum values and
 * database column names. ArticleDTO is a flat data contract whose members serialize in their
 * listed Order. ArticleFieldsMapper translates between ArticleField values and column-name strings
 * in both directions. ArticleFilter carries query criteria and hashes its station ids, active-only
 * flag and filter criteria. The remaining classes are plain containers: a reconnect request with
 * per-station attributes, a set result wrapping a detailed article, and a document with its file
 * type.
 */
using ZENDADOR.Abstract.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ZENDADOR.Services.Articles.Services.Article;

namespace ZENDADOR.Services.Articles
{
    /// <summary>
    /// The explicit contract Name and Namespace fix the element name and namespace
    /// DataContractSerializer reads and writes, so both ends must use the same values whatever the
    /// CLR class is called.
    /// </summary>
    [DataContract(Name = "Article",
                  Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class ArticleDTO
    {

        [DataMember(Order = 1)]
        public int Article_Id { get; set; }

        [DataMember(Order = 2)]
        public DateTime? Updated { get; set; }

        [DataMember(Order = 3)]
        public string Article_No { get; set; }

        [DataMember(Order = 4)]
        public string ArticleDes { get; set; }

        [DataMember(Order = 5)]
        public string Notes { get; set; }

        [DataMember(Order = 6)]
        public double? EstimatedCycleTime { get; set; }

        [DataMember(Order = 7)]
        public double? OperationsPerUnitAtStart { get; set; }

        [DataMember(Order = 8)]
        public double? OperationsPerUnitAtEnd { get; set; }

        [DataMember(Order = 9)]
        public double? UnitPerPulseFactor { get; set; }

        [DataMember(Order = 10)]
        public int? notActive { get; set; }

        [DataMember(Order = 11)]
        public int? PUPerRow { get; set; }

        [DataMember(Order = 12)]
        public int? RowPerAU { get; set; }

        [DataMember(Order = 13)]
        public int? RowsPerPU { get; set; }

        [DataMember(Order = 14)]
        public int? SubUnitPerRow { get; set; }

        [DataMember(Order = 15)]
        public double? RiggTime { get; set; }

        [DataMember(Order = 16)]
        public int? OrderCount { get; set; }

        [DataMember(Order = 17)]
        public double? EstCycleTimeFromExternalSystem { get; set; }

        [DataMember(Order = 18)]
        public string MonitorId { get; set; }

        [DataMember(Order = 19)]
        public int? MonitorStatus { get; set; }

        [DataMember(Order = 20)]
        public int? InStock { get; set; }

        [DataMember(Order = 21)]
        public double? AmountPerPulsStart { get; set; }

        [DataMember(Order = 22)]
        public string CS1 { get; set; }

        [DataMember(Order = 23)]
        public string CS2 { get; set; }

        [DataMember(Order = 24)]
        public string CS3 { get; set; }

        [DataMember(Order = 25)]
        public string CS4 { get; set; }

        [DataMember(Order = 26)]
        public string CS5 { get; set; }

        [DataMember(Order = 27)]
        public string CS6 { get; set; }

        [DataMember(Order = 28)]
        public string CS7 { get; set; }

        /// <summary>
        /// CS8, CS9 and CS10 share Order 29; members with equal Order are written alphabetically by
        /// ordinal name, so the wire order is CS10, CS8, CS9.
        /// </summary>
        [DataMember(Order = 29)]
        public string CS8 { get; set; }

        [DataMember(Order = 29)]
        public string CS9 { get; set; }

        [DataMember(Order = 29)]
        public string CS10 { get; set; }

        [DataMember(Order = 30)]
        public double? NumberOfPersons { get; set; }

        [DataMember(Order = 31)]
        public int? ArticleType { get; set; }

        [DataMember(Order = 32)]
        public double? MaterialCostPerUnit { get; set; }


        /// <summary>
        /// Unlike most numeric members this one is not nullable, so a value absent from the input
        /// reads as 0 rather than null.
        /// </summary>
        [DataMember(Order = 33)]
        public double DistributionFactor { get; set; }

        /// <summary>
        /// Both callbacks have empty bodies; the serializer calls them before writing and after
        /// reading, so anything added here runs on every round trip.
        /// </summary>
        [OnSerializing]
        void OnSerializing(StreamingContext context)
        {
        }

        [OnDeserialized]
        void OnDeserialized(StreamingContext context)
        {
        }

    }


    public static class ArticleFieldsMapper
    {
        /// <summary>
        /// Values are column names and mostly match ArticleDTO property names, but several differ,
        /// e.g. GoalCycleTime maps to EstimatedCycleTime and ChangeoverTime to RiggTime. A field
        /// missing from this table makes GetDBFieldName throw.
        /// </summary>
        static Dictionary<ArticleField, string> mappingDic = new Dictionary<ArticleField, string>() {
            { ArticleField.Id, "Article_Id" },
            { ArticleField.Number, "Article_No" },
            { ArticleField.Description, "ArticleDes" },
            { ArticleField.Sort, "ArticleType" },
            { ArticleField.Updated, "Updated" },
            { ArticleField.Notes, "Notes" },
            { ArticleField.GoalCycleTime, "EstimatedCycleTime" },
            { ArticleField.notActive, "notActive" },
            { ArticleField.ChangeoverTime, "RiggTime" },
            { ArticleField.OrderCount, "OrderCount" },
            { ArticleField.AmountPerPulseStart, "AmountPerPulsStart" },
            { ArticleField.AmountPerPulseEnd, "UnitPerPulseFactor" },
            { ArticleField.ScrappedAmountPerPulse, "AmountPerScrapFactor" },
            { ArticleField.ScrappedAmountUnitName, "AmountPerScrapUnit" },
            { ArticleField.NumberOfPersons, "NumberOfPersons" },
            { ArticleField.MaterialCostPerUnit, "MaterialCostPerUnit" },
            { ArticleField.CS1, "CS1" },
            { ArticleField.CS2, "CS2" },
            { ArticleField.CS3, "CS3" },
            { ArticleField.CS4, "CS4" },
            { ArticleField.CS5, "CS5" },
            { ArticleField.CS6, "CS6" },
            { ArticleField.CS7, "CS7" },
            { ArticleField.CS8, "CS8" },
            { ArticleField.CS9, "CS9" },
            { ArticleField.CS10, "CS10" },
            { ArticleField.DistributionFactor, "DistributionFactor" },
        };


        /// <summary>
        /// Mapped fields return their column; Document raises ArgumentException because it has no
        /// column in the articles table, and any other unmapped value raises
        /// NotImplementedException naming that value.
        /// </summary>
        public static string GetDBFieldName(ArticleField field, int documentNumber = 0)
        {
            if (mappingDic.ContainsKey(field))
                return mappingDic[field];
            else if (field == ArticleField.Document)
                throw new ArgumentException("Document field is not present in Articles table, you are doing something wrong");
            else throw new NotImplementedException(String.Format("Passed field enum value {0} has no specified db field name", field.ToString()));
        }

        public static ArticleField GetArticleField(string dbFieldName)
        {
            // Matching is case-insensitive under the invariant culture, so "article_no" finds
            // Number. The scan over the table is linear. When nothing matches, FirstOrDefault
            // yields a default pair, whose Key is the ArticleField value numbered zero rather than
            // an error.
            return mappingDic.FirstOrDefault(x => String.Equals(x.Value, dbFieldName, StringComparison.InvariantCultureIgnoreCase)).Key;

        }
    }

    /// <summary>
    /// Holds the criteria for an article query. Station ids travel as one string, and the filter,
    /// sort and page criteria use their raw forms.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ArticleFilter
    {
        [DataMember(Order = 1)]
        public string operatorStation_Ids { get; set; }
        [DataMember(Order = 2)]
        public bool fromActiveOrdersOnly { get; set; }
        [DataMember(Order = 3)]
        public FilterRaw.FilterCriterionRaw[] filters { get; set; }
        [DataMember(Order = 4)]
        public FilterRaw.OrderByRaw sortBy { get; set; }
        [DataMember(Order = 5)]
        public Filter.PagerCriterion pageBy { get; set; }

        /// <summary>
        /// The station-id hash, the flag hash and each filter hash integer-divided by the filter
        /// count are added together. For example, filter hashes 10 and 7 give 10/2 + 7/2 = 5 + 3 =
        /// 8. Dividing keeps every term within int.MaxValue / n, so LINQ's checked Sum cannot
        /// overflow. sortBy and pageBy take no part, so filters that differ only in sort or paging
        /// hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return (string.IsNullOrEmpty(operatorStation_Ids) ? 0 : operatorStation_Ids.GetHashCode())
                  + fromActiveOrdersOnly.GetHashCode()
                  + ((filters == null || filters.Length == 0) ? 0 : filters.Sum(x => x.GetHashCode() / filters.Length));

        }

    }

    public class ArticleFilterSerializer
    {
    }


    /// <summary>
    /// XmlInclude registers the attribute type with XmlSerializer. Attributes is XmlIgnore,
    /// however, so XML output carries only ArticleId, while the data-contract path carries both
    /// members.
    /// </summary>
    [DataContract]
    [XmlInclude(typeof(ArticleOperatorStationAttributesDTO))]
    [Serializable]
    public class ArticleReconnectDTO
    {
        [DataMember(Order = 1)]
        public int ArticleId { get; set; }

        [DataMember(Order = 2)]
        [XmlIgnore]
        public virtual List<ArticleOperatorStationAttributesDTO> Attributes { get; set; }
        /// <summary>
        /// DataContractSerializer does not run constructors, so after deserialization Attributes
        /// can still be null when the member was absent.
        /// </summary>
        public ArticleReconnectDTO()
        {
            Attributes = new List<ArticleOperatorStationAttributesDTO>();
        }

    }
    /// <summary>
    /// Pairs the stored article with a row count. The constructor creates an empty
    /// ArticleDetailedDTO, so Article is not null right after construction.
    /// </summary>
    public class ArticleSetResultDTO
    {
        public ArticleSetResultDTO()
        {
            this.Article = new ArticleDetailedDTO();
        }
        public ArticleDetailedDTO Article { get; set; }

        public int RowsAffected { get; set; }
    }

    [DataContract]
    public class Document
    {
        public Document()
        {
        }
        public Document(string name, FileType type, Uri uri)
        {
            Name = name;
            this.Type = type;
            this.Uri = uri;
        }

        /// <summary>
        /// Neither constructor sets Id, so it stays 0 until assigned.
        /// </summary>
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public FileType Type { get; set; }
        [DataMember]
        public Uri Uri { get; set; }
    }
    /// <summary>
    /// Carries a file extension and MIME type as plain strings; neither constructor checks or
    /// normalizes them.
    /// </summary>
    [DataContract]
    public class FileType
    {
        public FileType()
        {
        }
        public FileType(string extension, string mimeType)
        {
            this.Extension = extension;
            this.MimeType = mimeType;
        }

        [DataMember]
        public string Extension { get; set; }
        [DataMember]
        public string MimeType { get; set; }
    }
}

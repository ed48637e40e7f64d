/*
 * Options and per-article outcome for importing articles. ArticleImportOptions is read from
 * data-contract input under camel-case names such as "allowDuplicates". Each
 * ArticleImportResultDTO reports one article together with its failed fields, a success state, the
 * operation applied and the rows touched.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Services.Articles.Services;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace ZENDADOR.Services.Articles
{
    [DataContract]
    public class ArticleImportOptions
    {
        [DataMember(Name = "ignoreOSAttributes")]
        public bool IgnoreOSAttributes { get; set; }
        [DataMember(Name="exactFieldsToImportWhileUpdate")]
        public List<ArticleField> ExactFieldsToImportWhileUpdate { get; set; }
        /// <summary>
        /// Nullable, as is UpdateSentOSConnectionsOnly, so a value left out of the input stays null
        /// and can be told apart from an explicit false.
        /// </summary>
        [DataMember(Name = "allowDuplicates")]
        public bool? AllowDuplicates { get; set; }
        [DataMember(Name = "updateSentOSConnectionsOnly")]
        public bool? UpdateSentOSConnectionsOnly { get; set; }
    }

    [DataContract]
    public class ArticleImportResultDTO
    {
        /// <summary>
        /// Starts with an empty article and an empty failure list; the Term texts below spell out
        /// the numeric codes of SuccessState and OperationType.
        /// </summary>
        public ArticleImportResultDTO()
        {
            this.Article = new ArticleDetailedDTO();
            this.ArticleFaultyFields = new List<ArticleField>();
        }
        [DataMember]
        [Term("Article")]
        public ArticleDetailedDTO Article { get; set; }
        [DataMember]
        [Term("Failed fields")]
        public List<ArticleField> ArticleFaultyFields { get; set; }
        [DataMember]
        [Term("Import result: Success = 1,Fail = 2,NetworkFail = 3,DbFail = 4,WrongInput = 5")]
        public SuccessState ArticleSuccess { get; set; }
        [DataMember]
        [Term("Operation type: Insert = 1,Update = 2,SkippedNoChanges = 3")]
        public OperationType Operation { get; set; }
        [DataMember]
        [Term("Number of affected rows in db")]
        public int RowsAffected { get; set; }
    }
}

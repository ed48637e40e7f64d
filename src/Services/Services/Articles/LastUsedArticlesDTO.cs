/*
 * Reply row for an article last used at an operator station. LastUsed itself is not serialized:
 * the private LastUsedForSerialization carries it on the wire under the name LastUsed, converting
 * through ZendadorDateTimeSerialization in both directions.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.Articles
{
    /// <summary>
    /// An article last run at an operator station, and when.
    /// </summary>
    [DataContract(Name = "LastUsedArticles", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class LastUsedArticlesDTO
    {
        /// <summary>
        /// There is no public constructor, so instances come from deserialization or from
        /// subclasses.
        /// </summary>
        protected LastUsedArticlesDTO() { }

        [DataMember(Order = 0)]
        [DatabaseField("OperatorStation", "OperatorStation_Id")]
        public int OperatorStation_Id { get; protected set; }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "Article_Id")]
        public int? Article_Id { get; protected set; }

        /// <summary>
        /// Three members share Order 1, so the serializer sorts them by name among themselves.
        /// </summary>
        [DataMember(Order = 1)]
        [DatabaseField("Orders", "ProductNo")]
        public string ArticleNumber { get; protected set; }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "ProductDes")]
        public string ArticleDescription { get; protected set; }

        public DateTime LastUsed { get; protected set; }

        [DataMember(Name = "LastUsed")]
        private string LastUsedForSerialization
        {
            get { return ZendadorDateTimeSerialization.DateTimeToString(LastUsed); }
            set { LastUsed = ZendadorDateTimeSerialization.StringToDateTime(value); }
        }
    }
}

/*
 * Reply row of changeover figures per operator station and article pair. There is no public
 * constructor, and setters are protected, so values change only through deserialization or a
 * subclass.
 */
using ZENDADOR.Abstract.Attributes;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.Articles
{
    /// <summary>
    /// Changeovers at one operator station from one article to another: their total time in
    /// seconds, the average and how many there were.
    /// </summary>
    [DataContract(Name = "ProductChangeoverStatistics", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class ProductChangeoverStatistics
    {
        protected ProductChangeoverStatistics() { }

        [DataMember(Order = 0)]
        [DatabaseField("OperatorStation", "OperatorStation_Id")]
        public int OperatorStation_Id { get; protected set; }

        [DataMember(Order = 0)]
        [DatabaseField("OperatorStation", "Name")]
        public string OperatorStationName { get; protected set; }

        /// <summary>
        /// From and To carry the same DatabaseField, Orders.ProductNo, so the attribute does not
        /// tell which order each number comes from.
        /// </summary>
        [DataMember(Order = 1)]
        [DatabaseField("Orders", "ProductNo")]
        public string FromArticleNumber { get; protected set; }

        [DataMember(Order = 1)]
        [DatabaseField("Orders", "ProductNo")]
        public string ToArticleNumber { get; protected set; }

        /// <summary>
        /// The three figures share Order 2, so the serializer sorts them by name within it.
        /// </summary>
        [DataMember(Order = 2)]
        [DataDictionaryTerm("Change Over Time")]
        public long ChangeOverTime { get; protected set; }

        /// <summary>
        /// The average is nullable, while the total and the count are plain numbers.
        /// </summary>
        [DataMember(Order = 2)]
        [DataDictionaryTerm("Average Change Over Time")]
        public float? AverageChangeOverTime { get; protected set; }

        [DataMember(Order = 2)]
        [Term("Number of changeovers")]
        public int Count { get; protected set; }
    }
}

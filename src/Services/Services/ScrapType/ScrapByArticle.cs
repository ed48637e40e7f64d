/*
 * Gives scrap totals for one article, one scrap type and one operator station: scrapped amount,
 * number of scrap records, scrap loss, the category path of the type and its colour. Unlike the
 * period DTOs, it has no base class and carries no production place, period or time zone. None of
 * its data members sets an Order, so the serializer writes them in alphabetical order of their
 * names.
 */
namespace ZENDADOR.Services.Services.ScrapType
{
    using ZENDADOR.Abstract.Attributes;
    using System.Runtime.Serialization;

    /// <summary>
    /// There is no parameterless constructor; the data-contract serializer does not need one to
    /// rebuild an instance.
    /// </summary>
    [DataContract(Name = "ScrapByArticle", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class ScrapByArticle
    {
        /// <summary>
        /// Short field names back longer property names: id is ScrapTypeId, name is ScrapTypeName,
        /// amount is ScrappedAmount, occasions is ScrapOccasionCount and loss is ScrapLoss.
        /// </summary>
        string article;
        int? id;
        string name;
        float amount;
        int occasions;
        float loss;
        int operatorStationId;
        string operatorStationName;
        string path;
        string color;

        /// <summary>
        /// The only constructor; it stores all ten values as given, with no checks.
        /// </summary>
        public ScrapByArticle(string article, int? id, string name, float amount, int occasions, float loss, int operatorStationId, string operatorStationName, string path, string color)
        {
            this.article = article;
            this.id = id;
            this.name = name;
            this.amount = amount;
            this.occasions = occasions;
            this.loss = loss;
            this.operatorStationId = operatorStationId;
            this.operatorStationName = operatorStationName;
            this.path = path;
            this.color = color;
        }

        /// <summary>
        /// Article is read from the Orders table's ProductNo column.
        /// </summary>
        [DatabaseField("Orders", "ProductNo")]
        [DataMember]
        public string Article
        {
            get { return this.article; }
            protected set { this.article = value; }
        }

        /// <summary>
        /// Nullable, so a row that belongs to no scrap type can still be sent.
        /// </summary>
        [DatabaseField("ScrapType", "ScrapType_Id")]
        [DataMember]
        public int? ScrapTypeId
        {
            get { return this.id; }
            protected set { this.id = value; }
        }

        [DatabaseField("ScrapType", "Name")]
        [DataMember]
        public string ScrapTypeName
        {
            get { return this.name; }
            protected set { this.name = value; }
        }

        /// <summary>
        /// A float value, while ScrapStatisticsDTO holds its scrapped amount as double.
        /// </summary>
        [DataDictionaryTerm("Scrapped Amount")]
        [DataMember]
        public float ScrappedAmount
        {
            get { return this.amount; }
            protected set { this.amount = value; }
        }

        /// <summary>
        /// The count of scrap records, not a quantity; for example, three records of 10, 5 and 5
        /// units give 3 here and 20 in ScrappedAmount.
        /// </summary>
        [Term("= Number of Scrap records")]
        [DataMember]
        public int ScrapOccasionCount
        {
            get { return this.occasions; }
            protected set { this.occasions = value; }
        }

        [Term("Scrap Loss")]
        [DataMember]
        public float ScrapLoss
        {
            get { return this.loss; }
            protected set { this.loss = value; }
        }

        [DatabaseField("OperatorStation", "OperatorStation_Id")]
        [DataMember]
        public int OperatorStation_Id
        {
            get { return this.operatorStationId; }
            protected set { this.operatorStationId = value; }
        }

        [DatabaseField("OperatorStation", "Name")]
        [DataMember]
        public string OperatorStationName
        {
            get { return this.operatorStationName; }
            protected set { this.operatorStationName = value; }
        }

        /// <summary>
        /// Lists the categories from the type's parent up to the root, separated by backslashes,
        /// and leaves out the scrap type's own name.
        /// </summary>
        [Term("Lists all the categories scraptype belongs to up to the root category.Separator for categories \\. Do not include scrapname into the path.")]
        [DataMember]
        public string Path
        {
            get { return this.path; }
            protected set { this.path = value; }
        }

        [DatabaseField("ScrapType", "Color")]
        [DataMember]
        public string Color
        {
            get { return color; }
            protected set { color = value; }
        }
    }
}

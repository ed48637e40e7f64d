/*
 * Holds a query's page size and page number, and writes them as JSON with both numbers unquoted,
 * e.g. {"ItemsPerPage":20,"PageNumber":3}.
 */
using ZENDADOR.Services.Articles.FilterRaw;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Articles.Filter
{
    [DataContract]
    public class PagerCriterion
    {
        [DataMember(Order = 1)]
        public int ItemsPerPage { get; set; }

        [DataMember(Order = 2)]
        public int PageNumber { get; set; }

        public string ToJSON()
        {
            return @"{""ItemsPerPage"":" + this.ItemsPerPage.ToString() + @",""PageNumber"":" + this.PageNumber.ToString() + "}";
        }
    }
}

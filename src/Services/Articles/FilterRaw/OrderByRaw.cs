/*
 * Carries a sort request as strings and converts it into a SortingCriterion for an article field.
 * Unlike filters, any ArticleField name is accepted without consulting the criterion map. Get
 * returns null when By or Order does not parse.
 */
using ZENDADOR.Services.Articles.Filter;
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Articles.FilterRaw
{
    [DataContract]
    public class OrderByRaw
    {

        [DataMember(Order = 1)]
        public string By { get; set; }

        [DataMember(Order = 2)]
        public string Order { get; set; }

        [DataMember(Order = 3)]
        public string Culture { get; set; }

        public string ToJSON()
        {
            // Each value is escaped by JsonConvert.ToString, and null is written as an empty
            // string, so all three keys are present.
            return @"{""By"":" + Newtonsoft.Json.JsonConvert.ToString(this.By ?? string.Empty) + @",""Order"":" + Newtonsoft.Json.JsonConvert.ToString(this.Order ?? string.Empty) + @",""Culture"":" + Newtonsoft.Json.JsonConvert.ToString(string.IsNullOrEmpty(this.Culture) ? string.Empty : this.Culture) + "}";
        }
        public SortingCriterion<ArticleField>  Get()
        {
            ArticleField By;
            if (!System.Enum.TryParse<ArticleField>(this.By, out By))
            {
                return null;
            }
            SortOrder Order;
            if (!System.Enum.TryParse<SortOrder>(this.Order, out Order))
            {
                return null;
            }
            var ret = new SortingCriterion<ArticleField>() { By = By, Order = Order };
            var culture = CultureInfo.InvariantCulture;
            // A null, unknown or malformed culture name makes the constructor throw. The empty
            // catch then leaves InvariantCulture in place.
            try
            {
                culture = new CultureInfo(this.Culture);
            }
            catch
            {
            }
            ret.Culture = culture;
            return ret;
        }
    }
}

/*
 * Carries a filter as plain strings and turns it back into a typed article criterion. Get parses
 * By into an ArticleField, looks up the criterion kind in ArticleFieldFilterCriterionMap, then
 * parses Condition and, for numbers, Value. Any failed step returns null instead of throwing.
 * GetHashCode and ToJSON derive a hash and a JSON text from the same four strings.
 */
using ZENDADOR.Services.Articles.Filter;
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Articles.FilterRaw
{
    [DataContract]
    public class FilterCriterionRaw
    {
        [DataMember(Order = 1)]
        public string By { get; set; }

        [DataMember(Order = 2)]
        public string Condition { get; set; }

        [DataMember(Order = 3)]
        public string Value { get; set; }

        [DataMember]
        public string Culture { get; set; }

        /// <summary>
        /// By and Condition must be non-null, or this throws NullReferenceException. A null or
        /// empty Value or Culture adds 0.
        /// </summary>
        public override int GetHashCode()
        {
            return this.By.GetHashCode()
                + this.Condition.GetHashCode()
                + (string.IsNullOrEmpty(this.Value) ? 0 : this.Value.GetHashCode())
                + (string.IsNullOrEmpty(this.Culture) ? 0 : this.Culture.GetHashCode());
        }

        public string ToJSON()
        {
            // A null or empty Value becomes JSON null, and the Culture key appears only when
            // Culture is non-empty.
            return @"{""By"":""" + this.By.ToString() +
                    @""",""Condition"":""" + this.Condition.ToString() +
                    @""",""Value"":" + (string.IsNullOrEmpty(this.Value) ? "null" : Newtonsoft.Json.JsonConvert.ToString(this.Value)) +
                    (string.IsNullOrEmpty(this.Culture) ? string.Empty : @",""Culture"":""" + this.Culture + @"""" ) + "}";
        }

        public FilterCriterion<ArticleField> Get()
        {
            ArticleField By;
            // Enum.TryParse is case-sensitive here and also accepts numeric text. A number with no
            // map entry is rejected by the next check.
            if (!System.Enum.TryParse<ArticleField>(this.By, out By))
            {
                return null;
            }
            if (!ArticleFieldFilterCriterionMap.Map.ContainsKey(By))
            {
                return null;
            }
            var criterion = ArticleFieldFilterCriterionMap.Map[By];
            // The map entry serves only as a type marker. A new instance is built, so the shared
            // one in the map is not modified.
            if (criterion is StringFilterCriterionArticle)
            {
                StringFilterCriterionArticle stringCriterion = new StringFilterCriterionArticle();
                stringCriterion.By = By;
                StringFilterMethod Method;
                if (!System.Enum.TryParse<StringFilterMethod>(this.Condition, out Method))
                {
                    return null;
                }
                stringCriterion.Condition = Method;
                stringCriterion.Value = this.Value;
                // Culture is copied only for strings, where it selects the collation; numeric and
                // boolean criteria do not take it.
                stringCriterion.Culture = Culture;
                return stringCriterion;
            }
            else if (criterion is NumberFilterCriterionArticle)
            {
                NumberFilterCriterionArticle numberCriterion = new NumberFilterCriterionArticle();
                numberCriterion.By = By;
                NumberFilterMethod Method;
                if (!System.Enum.TryParse<NumberFilterMethod>(this.Condition, out Method))
                {
                    return null;
                }
                numberCriterion.Condition = Method;
                decimal value;
                // NumberStyles.Any with the invariant culture accepts input such as " 1,234.5 " as
                // 1234.5. A null or empty Value fails and returns null.
                if (!decimal.TryParse(this.Value, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out value))
                {
                    return null;
                }
                numberCriterion.Value = value;
                return numberCriterion;
            }
            else if (criterion is BooleanFilterCriterionArticle)
            {
                BooleanFilterCriterionArticle boolCriterion = new BooleanFilterCriterionArticle();
                boolCriterion.By = By;
                BooleanFilterMethod Method;
                if (!System.Enum.TryParse<BooleanFilterMethod>(this.Condition, out Method))
                {
                    return null;
                }
                boolCriterion.Condition = Method;
                // Value is not read for yes/no criteria.
                return boolCriterion;
            }
            return null;
        }
    }
}

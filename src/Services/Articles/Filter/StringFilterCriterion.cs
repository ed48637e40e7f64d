/*
 * Turns a text condition on one field into a SQL predicate, optionally with a collate clause, plus
 * raw and JSON forms. SQL joins the optional alias, FieldName from a subclass, the collation
 * chosen from Culture and the operator from ConditionClause. The collation is resolved once per
 * instance and then cached. Value is embedded as a quoted SQL literal with its single quotes
 * doubled.
 */
using ZENDADOR.Services.Articles.FilterRaw;
using ZENDADOR.Services.Articles.Localization;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Articles.Filter
{
    [DataContract]
    public class StringFilterCriterion<T> : FilterCriterion<T> where T : struct, IConvertible
    {
        [DataMember]
        public StringFilterMethod Condition { get; set; }
        [DataMember]
        public string Value { get; set; }
        [DataMember]
        public string Culture { get; set; }
        /// <summary>
        /// Culture starts empty, which makes SQL add no collate clause.
        /// </summary>
        public StringFilterCriterion()
        {
            this.Culture = string.Empty;
        }
        public override FilterCriterionRaw Raw()
        {
            return new FilterCriterionRaw() { By = this.By.ToString(), Condition = this.Condition.ToString(), Value = this.Value, Culture = this.Culture };
        }
        public override string ToJSON()
        {
            // Value goes through JsonConvert.ToString, so its quotes and backslashes are escaped.
            // An empty or null Culture is written as an empty string.
            return @"{""By"":""" + this.By.ToString() + @""",""Condition"":""" + this.Condition.ToString() + @""",""Value"":" + Newtonsoft.Json.JsonConvert.ToString(this.Value) + @",""Culture"":""" + (string.IsNullOrEmpty(this.Culture) ? string.Empty : this.Culture.ToString() ) + @"""}";
        }
        public override string SQL(string prefixTable = null)
        {
            string collateString = string.Empty;
            // A collate clause is added only when Culture is set; it follows the column as "
            // collate  <collation name>".
            if (!string.IsNullOrEmpty(this.Culture))
            {
                collateString = @" collate  " + Collation.Name;
            }
            // NilOrEmpty has no ConditionClause case, so it is built by hand. With alias a, it
            // reads "(a.[Col] <collate text> = '' or a.[Col] is null)".
            if (this.Condition == StringFilterMethod.NilOrEmpty)
            {
                return string.Format(@"({0}{1} {2} = '' or {0}{1} is null)",
                    string.IsNullOrEmpty(prefixTable) ? string.Empty : prefixTable + ".",
                    this.FieldName,collateString,
                    this.ConditionClause);
            }
            else
            {
                // All other conditions join column, collate text and operator. With an empty
                // Culture this gives, for example, "a.[Col]  like '%abc%'".
                return string.Format("{0}{1} {2} {3}",
                    string.IsNullOrEmpty(prefixTable) ? string.Empty : prefixTable + ".",
                    this.FieldName,collateString,
                    this.ConditionClause);
            }
        }
        protected Collation Collation
        {
            get
            {
                // The collation is resolved only on first use and kept in the field, so later
                // changes to Culture on the same instance do not change it.
                if (this.collation == null)
                {
                    CollationResolver resolver = new CollationResolver();
                    System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.InvariantCulture;
                    // An unknown or invalid culture name makes the CultureInfo constructor throw.
                    // The catch keeps InvariantCulture, so Resolve still runs.
                    try
                    {
                        culture = new System.Globalization.CultureInfo(Culture);
                    }
                    catch
                    {
                        // culture id not found ignore
                    }
                    this.collation = resolver.Resolve(culture);
                }
                return this.collation;
            }
        }
        private Collation collation;
        private string EscapedValue
        {
            get
            {
                // Doubling single quotes keeps the value inside its SQL literal: O'Neil becomes
                // O''Neil. A null Value stays null, which string.Format writes as nothing, so
                // Contains with null gives "like '%%'".
                return this.Value == null ? null : this.Value.Replace("'", "''");
            }
        }
        private string ConditionClause
        {
            get
            {
                // Empty, NotEmpty, Nil and NotNil ignore Value. NilOrEmpty and undefined
                // conditions fall to the empty default.
                switch (this.Condition)
                {
                    case StringFilterMethod.Contains:
                        return string.Format("like '%{0}%'", this.EscapedValue);
                    case StringFilterMethod.Empty:
                        return string.Format("= ''");
                    case StringFilterMethod.Ends:
                        return string.Format("like '%{0}'", this.EscapedValue);
                    case StringFilterMethod.Eq:
                        return string.Format("= '{0}'", this.EscapedValue);
                    case StringFilterMethod.Nil:
                        return string.Format("is null");
                    case StringFilterMethod.NotContains:
                        return string.Format("not like '%{0}%'", this.EscapedValue);
                    case StringFilterMethod.NotEmpty:
                        return string.Format("<> ''");
                    case StringFilterMethod.NotEq:
                        return string.Format("<> '{0}'", this.EscapedValue);
                    case StringFilterMethod.NotNil:
                        return string.Format("is not null");
                    case StringFilterMethod.Starts:
                        return string.Format("like '{0}%'", this.EscapedValue);
                    default:
                        return "";
                }
            }
        }
    }
}

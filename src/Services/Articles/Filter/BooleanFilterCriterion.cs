/*
 * Turns a yes/no filter on one field into a SQL predicate, a raw string form and a JSON string.
 * SQL puts the optional table alias before the column from FieldName and appends the clause chosen
 * by Condition. FieldName must come from a subclass, because the base version throws.
 */
using ZENDADOR.Services.Articles.FilterRaw;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Articles.Filter {
    public class BooleanFilterCriterion<T> : FilterCriterion<T> where T : struct, IConvertible {

        [DataMember(Name = "Method")]
        public BooleanFilterMethod Condition { get; set; }

        public override FilterCriterionRaw Raw()
        {
            return new FilterCriterionRaw() {By = this.By.ToString(), Condition = this.Condition.ToString() };
        }

        /// <summary>
        /// The doubled braces are format escapes, so string.Format turns them into single braces.
        /// The key is written as Method, matching the DataMember name rather than the property
        /// name.
        /// </summary>
        public override string ToJSON()
        {
            return string.Format(
                @"{{""By"":""" + this.By.ToString() + @""",""Method"":""" + this.Condition.ToString() + @"""}}");
        }

        /// <summary>
        /// With prefixTable "a" and Condition IsTrue, the result is "a.&lt;FieldName&gt; = 1". A
        /// null or empty prefixTable drops both the alias and its dot.
        /// </summary>
        public override string SQL(string prefixTable = null)
        {
            return string.Format("{0}{1} {2}",
                string.IsNullOrEmpty(prefixTable)?string.Empty:prefixTable+".",
                this.FieldName, ConditionClause);
        }

        private string ConditionClause
        {
            get
            {
                switch (this.Condition)
                {
                    case BooleanFilterMethod.IsTrue:
                        return string.Format("= 1");
                    case BooleanFilterMethod.IsFalse:
                        return string.Format("= 0");
                    case BooleanFilterMethod.Nil:
                        return string.Format("is null");
                    case BooleanFilterMethod.NotNil:
                        return string.Format("is not null");
                    // An undefined Condition value yields an empty clause, which leaves only the
                    // column name.
                    default:
                        return "";
                }
            }
        }
    }
}

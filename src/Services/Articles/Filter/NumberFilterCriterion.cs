/*
 * Turns a numeric comparison on one field into a SQL predicate, a raw string form and JSON, always
 * writing Value in the invariant culture so the decimal separator is a dot. For fields listed by
 * Decimals, Eq, GreaterEq and LessEq compare with a relative tolerance built from DecimalAbsDiff
 * and DecimalCompare. Every other field or condition uses the plain operator from ConditionClause.
 * Decimals and FieldName must come from a subclass, because the base versions throw.
 */
using ZENDADOR.Services.Articles.FilterRaw;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Articles.Filter {
    [Serializable]
    [DataContract]
    [KnownType(typeof(NumberFilterMethod))]
    public class NumberFilterCriterion<T> : FilterCriterion<T> where T : struct, IConvertible
    {
        [DataMember(Order = 2)]
        public NumberFilterMethod Condition { get; set; }

        [DataMember(Order = 3)]
        public decimal Value { get; set; }

        /// <summary>
        /// Value is written in the invariant culture, and FilterCriterionRaw.Get parses it the same
        /// way, so the decimal comes back unchanged.
        /// </summary>
        public override FilterCriterionRaw Raw()
        {
            return new FilterCriterionRaw()
            {
                By = this.By.ToString(),
                Condition = this.Condition.ToString(),
                Value = this.Value.ToString(System.Globalization.CultureInfo.InvariantCulture)
            };
        }

        public override string ToJSON()
        {
            return string.Format(
                @"{{""By"":""" + this.By.ToString() + @""",""Condition"":""" + 
                this.Condition.ToString() + @""",""Value"":""" +
                this.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"""}}");
        }

        public override string SQL(string prefixTable = null)
        {
            // A null or empty prefixTable means no alias; otherwise the alias and a dot go before
            // every column reference built below.
            var prefix = string.IsNullOrEmpty(prefixTable) ? string.Empty : prefixTable + ".";
            // Eq on a decimal field matches when the gap is below one thousandth of the larger
            // magnitude. For column 2.000 and Value 2.001, the gap is 0.001 and the tolerance is
            // 2.001 / 1000.0 = 0.002001, so the row matches.
            if (this.IsDecimal && this.Condition == NumberFilterMethod.Eq)
            {
                return string.Format("{0} < {1}", this.DecimalAbsDiff(prefix, this.FieldName, this.Value), DecimalCompare(prefix, this.FieldName, this.Value));
            }
            else if (this.IsDecimal && this.Condition == NumberFilterMethod.GreaterEq)
            {
                // Inclusive lower bound: the row passes if it is strictly greater, or close enough
                // to count as equal under the same tolerance. For example, 4.999 passes GreaterEq
                // 5, since 0.001 < 5 / 1000.0 = 0.005.
                return string.Format("({4}{2} > {3} or {0} < {1})",
                    this.DecimalAbsDiff(prefix, this.FieldName, this.Value),
                    DecimalCompare(prefix, this.FieldName, this.Value),
                    this.FieldName,
                    this.Value.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    prefix);
            }
            else if (this.IsDecimal && this.Condition == NumberFilterMethod.LessEq)
            {
                // Mirror of GreaterEq: the row passes if it is strictly less than Value, or within
                // the tolerance of it.
                return string.Format("({4}{2} < {3} or {0} < {1})",
                    this.DecimalAbsDiff(prefix, this.FieldName, this.Value),
                    DecimalCompare(prefix, this.FieldName, this.Value),
                    this.FieldName,
                    this.Value.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    prefix);
            }
            else if (this.IsDecimal && this.Condition == NumberFilterMethod.Less)
            {
                // Strict bounds on decimal fields use a bare comparison in parentheses, e.g.
                // "(a.[X] < 5)" for alias a, column [X] and Value 5, so values within the
                // tolerance are excluded.
                return string.Format("({4}{2} < {3})",
                    this.DecimalAbsDiff(prefix, this.FieldName, this.Value),
                    DecimalCompare(prefix, this.FieldName, this.Value),
                    this.FieldName,
                    this.Value.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    prefix);
            }else if (this.IsDecimal && this.Condition == NumberFilterMethod.Greater)
            {
                return string.Format("({4}{2} > {3})",
                    this.DecimalAbsDiff(prefix, this.FieldName, this.Value),
                    DecimalCompare(prefix, this.FieldName, this.Value),
                    this.FieldName,
                    this.Value.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    prefix);
            }
            else
            {
                // Non-decimal fields, and NotEq, Nil and NotNil on any field, end here with the
                // operator from ConditionClause.
                return string.Format("{0}{1} {2}", prefix, this.FieldName, this.ConditionClause);
            }
        }

        /// <summary>
        /// Builds abs(&lt;prefix&gt;&lt;column&gt; - &lt;Value&gt;), the distance that is compared
        /// against the tolerance from DecimalCompare.
        /// </summary>
        private string DecimalAbsDiff(string tablePrefix, string fieldName, decimal value)
        {
            return string.Format(@"abs({2}{0} - {1})",
            fieldName,
            value.ToString(System.Globalization.CultureInfo.InvariantCulture),
            tablePrefix);
        }
        /// <summary>
        /// Builds the tolerance: the larger of abs(column) and abs(Value), divided by 1000.0. When
        /// that larger magnitude is 0, the expression yields 0 instead of dividing.
        /// </summary>
        private string DecimalCompare(string tablePrefix, string fieldName, decimal value)
        {
            return string.Format(@"case when 
                 (case when abs({2}{0}) > abs({1}) then abs({2}{0}) else abs({1}) end) = 0
                  then 0
                  else
                 (case when abs({2}{0}) > abs({1}) then abs({2}{0}) else abs({1}) end) / 1000.0
                 end",
            fieldName,
            Value.ToString(System.Globalization.CultureInfo.InvariantCulture),
            tablePrefix);
        }

        /// <summary>
        /// Decides whether By takes the tolerance branches, reading Decimals again on every call.
        /// </summary>
        private bool IsDecimal
        {
            get
            {
                return this.Decimals.Contains(this.By);
            }
        }
        /// <summary>
        /// Lists the fields compared with tolerance. Subclasses must override it, or SQL throws
        /// NotImplementedException as soon as it checks IsDecimal.
        /// </summary>
        protected virtual List<T> Decimals
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        private string ConditionClause
        {
            get
            {
                // Value goes in unquoted and in invariant form, e.g. GreaterEq with 1234.5 gives
                // ">= 1234.5". Nil and NotNil ignore Value, and an undefined Condition gives an
                // empty clause.
                switch (this.Condition)
                {
                    case NumberFilterMethod.Eq:
                        return string.Format("= {0}", Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    case NumberFilterMethod.Greater:
                        return string.Format("> {0}", Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    case NumberFilterMethod.GreaterEq:
                        return string.Format(">= {0}", Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    case NumberFilterMethod.Less:
                        return string.Format("< {0}", Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    case NumberFilterMethod.LessEq:
                        return string.Format("<= {0}", Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    case NumberFilterMethod.Nil:
                        return string.Format("is null");
                    case NumberFilterMethod.NotEq:
                        return string.Format("<> {0}", Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    case NumberFilterMethod.NotNil:
                        return string.Format("is not null");
                    default:
                        return "";
                }
            }
        }
    }
}

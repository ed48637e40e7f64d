/*
 * Names a field and a direction for ordering results, plus the culture used for comparing text.
 * The constructor starts that culture as InvariantCulture.
 */
using ZENDADOR.Services.Articles.FilterRaw;
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Articles.Filter {

    [DataContract]
    public class SortingCriterion<T> where T : struct, IConvertible
    {

        [DataMember(Order = 1)]
        public T By { get; set; }

        [DataMember(Order = 2)]
        public SortOrder Order { get; set; }

        /// <summary>
        /// Culture is not a DataMember, so contract serialization and ToJSON leave it out. Raw
        /// reads its Name, so it must not be null when Raw runs.
        /// </summary>
        public CultureInfo Culture { get; set; }

        public OrderByRaw Raw()
        {
            return new OrderByRaw() { By = this.By.ToString(), Order = this.Order.ToString(), Culture = this.Culture.Name };
        }

        public SortingCriterion()
        {
            this.Culture = CultureInfo.InvariantCulture;
        }

        public string ToJSON()
        {
            return string.Format(
                @"{{""By"":""" + this.By.ToString() + @""",""Order"":""" + this.Order.ToString() + @"""}}");
        }
    }
}

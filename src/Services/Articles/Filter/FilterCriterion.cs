/*
 * Base class for per-field filter criteria keyed by the enum-like value By. Only Raw works here,
 * and it returns By alone; SQL, FieldName and ToJSON throw NotImplementedException, so every
 * usable criterion overrides them.
 */
using ZENDADOR.Services.Articles.FilterRaw;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Articles.Filter {

    [Serializable]
    [DataContract]
    public class FilterCriterion<T> where T : struct, IConvertible
    {

        [DataMember(Order = 1)]
        public T By { get; set; }

        public virtual string SQL(string prefixTable = null)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Subclasses supply the quoted column name that their SQL embeds.
        /// </summary>
        protected virtual string FieldName
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public virtual FilterCriterionRaw Raw()
        {
            return new FilterCriterionRaw()
            {
                By = this.By.ToString()
            };
        }

        public virtual string ToJSON()
        {
            throw new NotImplementedException();
        }
    }
}

/*
 * Binds numeric criteria to article fields: the column is the mapped database name in square
 * brackets, and seven listed fields get tolerance-based comparisons.
 */
using System.Collections.Generic;

namespace ZENDADOR.Services.Articles.Filter
{
    public class NumberFilterCriterionArticle : NumberFilterCriterion<ArticleField>
    {
        protected override string FieldName
        {
            get
            {
                return string.Format("[{0}]", ArticleFieldsMapper.GetDBFieldName(this.By));
            }
        }
        protected override List<ArticleField> Decimals
        {
            get
            {
                // Id, OrderCount and DistributionFactor map to numeric criteria in
                // ArticleFieldFilterCriterionMap but are absent here, so they compare exactly. The
                // list is rebuilt on every read.
                return new List<ArticleField>() {
                    ArticleField.AmountPerPulseEnd,
                    ArticleField.AmountPerPulseStart,
                    ArticleField.MaterialCostPerUnit,
                    ArticleField.NumberOfPersons,
                    ArticleField.ScrappedAmountPerPulse,
                    ArticleField.GoalCycleTime,
                    ArticleField.ChangeoverTime
                 };
            }
        }
    }
}

/*
 * Records which kind of criterion handles each filterable article field: text, number or yes/no.
 * The static constructor fills the table once, and FilterCriterionRaw.Get reads it. Get uses each
 * stored instance only to test its type, then builds a new criterion of that type. A field with no
 * entry cannot be filtered through that path.
 */
using ZENDADOR.Services.Articles.Filter;
using System.Collections.Generic;

namespace ZENDADOR.Services.Articles.FilterRaw
{
    public class ArticleFieldFilterCriterionMap
    {
        /// <summary>
        /// The map is public and mutable, and shared by the whole process. Entries changed here
        /// affect every later Get call.
        /// </summary>
        public static Dictionary<ArticleField,FilterCriterion<ArticleField>> Map;

        static ArticleFieldFilterCriterionMap()
        {
            // Add throws on a duplicate key. That would fail the type initializer, and every use
            // of Map would then throw TypeInitializationException.
            Map = new Dictionary<ArticleField, FilterCriterion<ArticleField>>();
            Map.Add(ArticleField.Id, new NumberFilterCriterionArticle());
            Map.Add(ArticleField.Number, new StringFilterCriterionArticle());
            Map.Add(ArticleField.Description, new StringFilterCriterionArticle());
            Map.Add(ArticleField.Sort, new StringFilterCriterionArticle());
            Map.Add(ArticleField.Notes, new StringFilterCriterionArticle());
            // notActive is the only boolean entry; ten fields map to numeric criteria and sixteen
            // to string criteria.
            Map.Add(ArticleField.notActive, new BooleanFilterCriterionArticle());
            Map.Add(ArticleField.GoalCycleTime, new NumberFilterCriterionArticle());
            Map.Add(ArticleField.ChangeoverTime, new NumberFilterCriterionArticle());
            Map.Add(ArticleField.OrderCount, new NumberFilterCriterionArticle());
            Map.Add(ArticleField.AmountPerPulseStart, new NumberFilterCriterionArticle());
            Map.Add(ArticleField.AmountPerPulseEnd, new NumberFilterCriterionArticle());
            Map.Add(ArticleField.ScrappedAmountPerPulse, new NumberFilterCriterionArticle());
            Map.Add(ArticleField.ScrappedAmountUnitName, new StringFilterCriterionArticle());
            Map.Add(ArticleField.NumberOfPersons, new NumberFilterCriterionArticle());
            Map.Add(ArticleField.MaterialCostPerUnit, new NumberFilterCriterionArticle());
            Map.Add(ArticleField.CS1, new StringFilterCriterionArticle());
            Map.Add(ArticleField.CS2, new StringFilterCriterionArticle());
            Map.Add(ArticleField.CS3, new StringFilterCriterionArticle());
            Map.Add(ArticleField.CS4, new StringFilterCriterionArticle());
            Map.Add(ArticleField.CS5, new StringFilterCriterionArticle());
            Map.Add(ArticleField.CS6, new StringFilterCriterionArticle());
            Map.Add(ArticleField.CS7, new StringFilterCriterionArticle());
            Map.Add(ArticleField.CS8, new StringFilterCriterionArticle());
            Map.Add(ArticleField.CS9, new StringFilterCriterionArticle());
            Map.Add(ArticleField.CS10, new StringFilterCriterionArticle());
            Map.Add(ArticleField.Document, new StringFilterCriterionArticle());
            Map.Add(ArticleField.DistributionFactor, new NumberFilterCriterionArticle());
        }
    }
}

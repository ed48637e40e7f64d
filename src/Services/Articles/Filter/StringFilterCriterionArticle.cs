/*
 * Binds string criteria to article fields, using the mapped database column name in square
 * brackets as FieldName.
 */
namespace ZENDADOR.Services.Articles.Filter
{
    public class StringFilterCriterionArticle : StringFilterCriterion<ArticleField>
    {
        protected override string FieldName
        {
            get
            {
                return string.Format("[{0}]",ArticleFieldsMapper.GetDBFieldName(this.By));
            }
        }
    }
}

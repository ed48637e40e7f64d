/*
 * Extends Document with the owning article id and an optional operator station id.
 */
namespace ZENDADOR.Services.Articles.Services.Article
{
    public class ArticleDocument : Document
    {
        public int Article_Id { get; set; }
        public int? OperatorStation_Id { get; set; }
    }
}

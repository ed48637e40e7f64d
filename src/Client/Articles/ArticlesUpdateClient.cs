/*
 * Wraps ArticleSetClient for a single article, always passing false and a null fourth argument.
 */
using Zendador.Client.Auth;
using ZENDADOR.Services.Articles;

namespace ZENDADOR.Client.Articles
{
    public class ArticlesUpdateClient : ArticleSetClient
    {
        public ArticlesUpdateClient(string baseUrl, ArticleDetailedDTO article) 
            : base(baseUrl, article, false, null)
        { }
    }
}

using Zendador.Client.Auth;
using ZENDADOR.Services.Articles;

namespace ZENDADOR.Client.Articles
{
    /// <summary>
    /// Posts one article to Article_Set and reads back the stored article. The article is written
    /// by the per-article writer of ArticlesBatchImportClient, so both services get the same JSON.
    /// </summary>
    public class ArticleSetClient : ZENDADORClientBase<ArticleSetResultDTO>
    {
        private readonly ArticleDetailedDTO article;
        private readonly bool ignoreOSAttributes;

        public ArticleSetClient(string baseUrl, ArticleDetailedDTO article, bool ignoreOSAttributes = false, IAuth auth = null)
            : base(baseUrl, auth)
        {
            this.article = article;
            this.ignoreOSAttributes = ignoreOSAttributes;
        }

        protected override bool IsPost => true;

        protected override string UriTemplate => "/Article_Set";

        /// <summary>
        /// {"data":{...},"options":{"ignoreOSAttributes":false}}, with tabs turned into spaces as
        /// ArticlesBatchImportClient does. The article must not be null.
        /// </summary>
        protected override string RequestBody =>
            "{\"data\":" + ArticlesBatchImportClient.ArticleToString(article).Replace("\t", " ")
                + ",\"options\":{\"ignoreOSAttributes\":" + (ignoreOSAttributes ? "true" : "false") + "}}";
    }
}

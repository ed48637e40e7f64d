/*
 * Deletes articles by posting their ids to Article_Delete as one comma-separated string. Each
 * constructor reduces its input (one article, a list, a ready string or an int) to articleIds, and
 * RequestBody wraps that as {"Article_Ids":"..."}. Authorization is overridden to not required.
 */
using System;
using System.Collections.Generic;
using ZENDADOR.Client.Extensions;
using ZENDADOR.Services.Articles;
using Zendador.Client.Auth;
using System.Linq;

namespace ZENDADOR.Client
{
    /// <summary>
    /// Delete article by ArticleIds. Parameter: string ArticleIds. 
    /// </summary>
    public class ArticleDeleteClient :  ZENDADORClientBase<ArticleSetResultDTO>
    {
		/// <summary>
		/// Starts empty, so a null article or list still yields a well-formed body.
		/// </summary>
		private string articleIds = string.Empty;
		
		public ArticleDeleteClient(string baseUrl, ArticleDetailedDTO article, IAuth auth = null) : base(baseUrl, auth)
		{
			if (article != null)
				this.articleIds = article.Id.ToString();
        }

		public ArticleDeleteClient(string baseUrl, IList<ArticleDetailedDTO> articles, IAuth auth = null) : base(baseUrl, auth)
		{
			if (articles != null) 
				this.articleIds = string.Join(",", articles.Select(x => x.Id));
        }

        public ArticleDeleteClient(string baseUrl, string articleIds, IAuth auth = null) : base(baseUrl, auth)
        {
            this.articleIds = articleIds;
        }

		public ArticleDeleteClient(string baseUrl, int articleId, IAuth auth = null) : base(baseUrl, auth)
		{
			this.articleIds = articleId.ToString();
        }
        protected override bool IsPost => true;

        protected override string UriTemplate => "/Article_Delete";

        protected override bool RequresAuthorization => false;

        /// <summary>
        /// A null or empty articleIds is sent as an empty string, giving {"Article_Ids":""}.
        /// </summary>
        protected override string RequestBody => @"{" + "\"" +  "Article_Ids" + "\"" + ":" + "\"" + (string.IsNullOrEmpty(articleIds) ? "" : this.articleIds) + "\"" + "}";

    }
}

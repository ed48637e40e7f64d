/*
 * Requests scrap grouped by articles as a List<ScrapByArticle>. The constructor adds three
 * Parameters keys that match the placeholders in UriTemplate; format is fixed to JSON and maxAge
 * defaults to 0.
 */
using System;
using System.Collections.Generic;
using ZENDADOR.Services.Services.ScrapType;
using Zendador.Client.Auth;

namespace ZENDADOR.Client.Scrap
{
	public class ScrapByArticlesClient : ZENDADORClientBase<List<ScrapByArticle>>
	{
		public ScrapByArticlesClient(string baseUrl, DataFilter filter, int maxAge = 0, IAuth auth = null) : base(baseUrl, auth)
		{
			Parameters.Add("filter", filter.ToString());
			Parameters.Add("format", "JSON");
			Parameters.Add("maxAge", maxAge.ToString());
		}

		protected override string UriTemplate => "/ScrapByArticles_Get/{filter}/{format}/{maxAge}";
	}
}

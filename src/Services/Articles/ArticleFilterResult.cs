/*
 * One page of filtered articles; the page and total counts are nullable so a result can omit them.
 */
using Newtonsoft.Json.Serialization;
using System.Collections.Generic;

namespace ZENDADOR.Services.Articles
{
    public class ArticleFilterResult
    {
        public List<ArticleDetailedDTO> Articles { get; set; }
        public int? CurrentPage { get; set; }
        public int? TotalPages { get; set; }
        public int? TotalArticles { get; set; }
    }
}

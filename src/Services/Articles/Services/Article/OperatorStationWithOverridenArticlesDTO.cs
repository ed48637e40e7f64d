/*
 * Groups one operator station's id and name with its OverridenArticleDTO entries. The constructor
 * creates an empty list, so Articles starts non-null.
 */
using System.Collections.Generic;

namespace ZENDADOR.Services.Articles.Services.Article
{
    public class OperatorStationWithOverridenArticlesDTO
    {
        public int OperatorStationId { get; set; }
        public string OperatorStationName { get; set; }
        public List<OverridenArticleDTO> Articles { get; set; }
        public OperatorStationWithOverridenArticlesDTO()
        {
            this.Articles = new List<OverridenArticleDTO>();
        }
    }
}

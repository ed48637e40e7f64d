/*
 * Fetches article data overridden per operator station by sending a POST with a hand-built JSON
 * body. Each constructor turns its arguments into one ArticleFilter: a single article id, several
 * ids, stations plus an id, typed criteria, or one station with an active-orders flag. It stores
 * that filter together with maxAge, and nothing is added to Parameters because the template has no
 * placeholders. RequestBody then writes the filter part by part through FilterSection,
 * SortBySection and PageBySection, and each of these writes the literal null when its part is
 * missing.
 */
using ZENDADOR.Services.Articles;
using ZENDADOR.Services.Articles.Filter;
using ZENDADOR.Services.Articles.FilterRaw;
using ZENDADOR.Services.Articles.Services.Article;
using Zendador.Client.Auth;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace ZENDADOR.Client
{
    public class OverridenArticleForOsClient : ZENDADORClientBase<OverridenArticleFilterResult>
    {
        /// <summary>
        /// The filter that RequestBody serialises. The protected constructor stores whatever it is
        /// given, so the section helpers check it for null.
        /// </summary>
        ArticleFilter filter;
        int maxAge;

        /// <summary>
        /// Protected, so derived types can supply a ready-made ArticleFilter. maxAge defaults to 0.
        /// </summary>
        protected OverridenArticleForOsClient(string baseUrl, ArticleFilter filter, int maxAge = 0, IAuth auth = null) :
            base(baseUrl, auth)
        {
            this.filter = filter;
            this.maxAge = maxAge;
        }

        public OverridenArticleForOsClient(string baseUrl, int article_Id, int maxAge = 0, IAuth auth = null) :
            base(baseUrl, auth)
        {
            // Builds a single criterion that matches on the Id field with the Eq condition. For
            // example, article_Id 42 gives Value "42". operatorStation_Ids is left unset.
            this.filter = new ArticleFilter
            {
                filters = new FilterCriterionRaw[]
                {
                    new FilterCriterionRaw
                    {
                        By = ArticleField.Id.ToString(),
                        Condition = NumberFilterMethod.Eq.ToString(),
                        Value = article_Id.ToString()
                    }
                }
            };
            this.maxAge = maxAge;
        }
        public OverridenArticleForOsClient(string baseUrl, int[] articleIds, int maxAge, IAuth auth = null) :
            base(baseUrl, auth)
        {
            // A null or empty articleIds array produces an empty criteria array, which
            // FilterSection writes as null, so no id criterion is sent. For example, {3, 7} gives
            // two Id/Eq criteria with the values "3" and "7".
            var filters = new List<FilterCriterionRaw>();
            if (articleIds != null)
            {
                for (int i = 0; i < articleIds.Length; i++)
                {
                    filters.Add(new FilterCriterionRaw
                    {
                        By = ArticleField.Id.ToString(),
                        Condition = NumberFilterMethod.Eq.ToString(),
                        Value = articleIds[i].ToString()
                    });
                }
            }
            this.filter = new ArticleFilter
            {
                filters = filters.ToArray()
            };
            this.maxAge = maxAge;
        }
        public OverridenArticleForOsClient(string baseUrl,
            IList<int> operatorStation_Ids,
            int article_Id, int maxAge,
            IAuth auth = null)
            : base(baseUrl, auth)
        {
            // The station ids are joined with commas, so [1, 2] gives "1,2". A null list becomes
            // an empty string, which RequestBody writes as "" rather than null.
            this.filter = new ArticleFilter
            {
                operatorStation_Ids = operatorStation_Ids == null ? string.Empty : string.Join(",", operatorStation_Ids),
                filters = new FilterCriterionRaw[]
                {
                    new FilterCriterionRaw
                    {
                        By = ArticleField.Id.ToString(),
                        Condition = NumberFilterMethod.Eq.ToString(),
                        Value = article_Id.ToString()
                    }
                }
            };
            this.maxAge = maxAge;
        }
        public OverridenArticleForOsClient(string baseUrl,
            IList<int> operatorStation_Ids = null, IList<FilterCriterion<ArticleField>> filters = null,
            SortingCriterion<ArticleField> sortBy = null,
            PagerCriterion pageBy = null,
            int maxAge = 0,
            IAuth auth = null) :
            base(baseUrl, auth)
        {
            // Typed criteria and sorting are turned into their raw form through Raw(), and the
            // section helpers serialise that raw form. A null filters or sortBy stays null and is
            // written as JSON null. pageBy is stored unchanged.
            filter = new ArticleFilter
            {
                operatorStation_Ids = operatorStation_Ids == null ? string.Empty : string.Join(",", operatorStation_Ids),
                filters = filters == null ? null : filters.Select(x => x.Raw()).ToArray(),
                sortBy = sortBy == null ? null : sortBy.Raw(),
                pageBy = pageBy
            };
            this.maxAge = maxAge;
        }

        public OverridenArticleForOsClient(string baseUrl, int operatorStation_Id,
            bool fromActiveOrdersOnly = false,
            IList<FilterCriterion<ArticleField>> filters = null,
            SortingCriterion<ArticleField> sortBy = null,
            PagerCriterion pageBy = null,
            int maxAge = 0,
            IAuth auth = null) :
            base(baseUrl, auth)
        {
            // This is the only public overload that sets fromActiveOrdersOnly. The single station
            // id is stored as its decimal string, so 12 becomes "12".
            filter = new ArticleFilter
            {
                operatorStation_Ids = operatorStation_Id.ToString(),
                fromActiveOrdersOnly = fromActiveOrdersOnly,
                filters = filters == null ? null : filters.Select(x => x.Raw()).ToArray(),
                sortBy = sortBy == null ? null : sortBy.Raw(),
                pageBy = pageBy
            };
            this.maxAge = maxAge;
        }

        /// <summary>
        /// The filter travels in the request body, and the template carries no path values.
        /// </summary>
        protected override bool IsPost
        {
            get { return true; }
        }

        protected override string UriTemplate
        {
            get
            {
                return "/OverridenArticleForOs_Get";
            }
        }

        /// <summary>
        /// Marks this request as not requiring authorization, whether or not an IAuth was passed to
        /// the constructor.
        /// </summary>
        protected override bool RequresAuthorization
        {
            get { return false; }
        }



        protected override string RequestBody
        {
            get
            {
                // Built by string concatenation. The bool is lower-cased from "True" or "False",
                // and maxAge sits next to filter at the top level. For example, station "5" with
                // no criteria, sorting or paging and maxAge 0 gives
                // {"filter":{"operatorStation_Ids":"5","fromActiveOrdersOnly":false,"filters":null,"sortBy":null,"pageBy":null},"maxAge":0}.
                return "{\"filter\":{" +
                    "\"operatorStation_Ids\":\"" + filter.operatorStation_Ids + "\"" +
                    ",\"fromActiveOrdersOnly\":" + filter.fromActiveOrdersOnly.ToString().ToLower() + "" +
                    ",\"filters\":" + FilterSection() + "" +
                    ",\"sortBy\":" + SortBySection() + "" +
                    ",\"pageBy\":" + PageBySection() + "" +
                    "},\"maxAge\":" + maxAge.ToString() + "}";
            }
        }

        /// <summary>
        /// Returns the literal null when there is no filter or no pager. Otherwise the text comes
        /// from PagerCriterion.ToJSON.
        /// </summary>
        string PageBySection()
        {
            if (filter == null || filter.pageBy == null)
                return "null";
            else
                return filter.pageBy.ToJSON();
        }

        /// <summary>
        /// Follows the same rule as PageBySection: a missing filter or sort gives null, and
        /// otherwise the raw sort criterion's ToJSON is used.
        /// </summary>
        string SortBySection()
        {
            if (filter == null || filter.sortBy == null)
                return "null";
            return filter.sortBy.ToJSON();
        }

        string FilterSection()
        {
            // An empty array is treated like a missing one, so zero criteria give null rather than
            // []. The brackets are added here around the comma-joined items.
            if (filter == null || filter.filters == null || filter.filters.Length == 0)
                return "null";
            else
                return $"[{FiltersToJSON(filter.filters)}]";
        }

        string FiltersToJSON(IList<FilterCriterionRaw> filters)
        {
            if (filters == null)
                return "null";

            // Each criterion writes its own JSON, and the results are joined with commas without
            // brackets, so two criteria give "{..},{..}".
            return string.Join(",", filters.Select(x => x.ToJSON()));
        }
    }
}

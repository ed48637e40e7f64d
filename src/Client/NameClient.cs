using System.Collections.Generic;
using System.Net.Http;
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.Name;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    /// <summary>
    /// Клиент получения справочных данных.
    /// </summary>
    public class NameClient: ZENDADORClientBase<List<NameDTO>>
    {
        /// <summary>
        /// The id-list constructor fills these strings and leaves filter null. The DataFilter
        /// constructor sets only filter and leaves every id string null.
        /// </summary>
        private readonly string prodplaceIds;
        private readonly string departmentIds;
        private readonly string operatorStationIds;
        private readonly string orderIds;
        private readonly string articlesIds;
        private readonly string articleNumbers;
        private readonly string teamIds;
        private readonly string dtTypeIds;
        private readonly string dtTypeGroupIds;
        private readonly string lossTypeIds;
        private readonly string sites;
        private readonly string taskIds;
        private readonly string taskEntityIds;
        private readonly DataFilter filter;

        /// <summary>
        /// Создает клиента наименований.
        /// </summary>
        /// <param name="baseUrl">Адрес внешнего сервиса.</param>
        /// <param name="auth">Реализация провайдера данных для авторизации обращений (подписанного ключа).</param>
        /// <param name="maxAge">Максимальное время устаревания запроса в мс.</param>
        /// <param name="prodplaceIds">Список ид-ов фильтрующих наименований.</param>
        /// <param name="departmentIds">Список ид-ов фильтрующих наименований.</param>
        /// <param name="operatorStationIds">Список ид-ов фильтрующих наименований.</param>
        /// <param name="orderIds">Список ид-ов фильтрующих наименований.</param>
        /// <param name="articlesIds">Список ид-ов фильтрующих наименований.</param>
        /// <param name="teamIds">Список ид-ов фильтрующих наименований.</param>
        /// <param name="dtTypeIds">Список ид-ов фильтрующих наименований.</param>
        /// <param name="dtTypeGroupIds">Список ид-ов фильтрующих наименований.</param>
        /// <param name="lossTypeIds">Список ид-ов фильтрующих наименований.</param>
        /// <param name="sites">Список ид-ов фильтрующих наименований.</param>
        /// <param name="taskIds">Список ид-ов фильтрующих наименований.</param>
        /// <param name="taskEntityIds">Список ид-ов фильтрующих наименований.</param>
        public NameClient(string baseUrl,
            IAuth auth,
            int maxAge = 0,
            string prodplaceIds = null,
            string departmentIds = null,
            string operatorStationIds = null,
            string orderIds = null,
            string articlesIds = null,
            string teamIds = null,
            string dtTypeIds = null,
            string dtTypeGroupIds = null,
            string lossTypeIds = null,
            string sites = null,
            string taskIds = null,
            string taskEntityIds = null,
            string articleNumbers = null) : base(baseUrl, auth)
        {
            // Only format and maxAge go into the path. Every filter below travels in the query
            // string, so any of them may be left out.
            Parameters.Add("maxAge", maxAge.ToString());
            Parameters.Add("format", "JSON");

            this.prodplaceIds = prodplaceIds;
            this.departmentIds = departmentIds;
            this.operatorStationIds = operatorStationIds;
            this.orderIds = orderIds;
            this.articlesIds = articlesIds;
            this.teamIds = teamIds;
            this.dtTypeIds = dtTypeIds;
            this.dtTypeGroupIds = dtTypeGroupIds;
            this.lossTypeIds = lossTypeIds;
            this.sites = sites;
            this.taskIds = taskIds;
            this.taskEntityIds = taskEntityIds;
            this.articleNumbers = articleNumbers;
        }

        /// <summary>
        /// Создает клиента наименований.
        /// </summary>
        /// <param name="baseUrl">Адрес внешнего сервиса.</param>
        /// <param name="auth">Реализация провайдера данных для авторизации обращений (подписанного ключа).</param>
        /// <param name="maxAge">Максимальное время устаревания запроса в мс.</param>
        /// <param name="filter">Фильтр данных.</param>
        public NameClient(string baseUrl, DataFilter filter = null, int maxAge = 0, IAuth auth = null) : base(baseUrl, auth)
        {
            // Same path values as the other constructor. All id strings stay null here, so only
            // filter can reach the query string.
            Parameters.Add("maxAge", maxAge.ToString());
            Parameters.Add("format", "JSON");
            this.filter = filter;
        }

        /// <summary>
        /// Возвращает шаблон строки запроса к сервису.
        /// </summary>
        protected override string UriTemplate => "/Name_Get/{format}/{maxAge}";

        /// <summary>
        /// Each id list is added only when it is neither null nor empty. An argument of ""
        /// therefore behaves exactly like an omitted one, and no empty key is sent.
        /// </summary>
        protected override void AddQueryStringParameters()
        {
            if (!string.IsNullOrEmpty(prodplaceIds))
            {
                QueryString.Add("prodplaceIds", prodplaceIds);
            }

            if (!string.IsNullOrEmpty(departmentIds))
            {
                QueryString.Add("departmentIds", departmentIds);
            }

            if (!string.IsNullOrEmpty(operatorStationIds))
            {
                QueryString.Add("operatorStationIds", operatorStationIds);
            }

            if (!string.IsNullOrEmpty(orderIds))
            {
                QueryString.Add("orderIds", orderIds);
            }

            if (!string.IsNullOrEmpty(articlesIds))
            {
                QueryString.Add("articlesIds", articlesIds);
            }

            // articleNumbers is the last constructor parameter but is sent right after
            // articlesIds. Query order follows this method, not the signature.
            if (!string.IsNullOrEmpty(articleNumbers))
            {
                QueryString.Add("articleNumbers", articleNumbers);
            }

            if (!string.IsNullOrEmpty(teamIds))
            {
                QueryString.Add("teamIds", teamIds);
            }

            if (!string.IsNullOrEmpty(dtTypeIds))
            {
                QueryString.Add("dtTypeIds", dtTypeIds);
            }

            if (!string.IsNullOrEmpty(dtTypeGroupIds))
            {
                QueryString.Add("dtTypeGroupIds", dtTypeGroupIds);
            }

            if (!string.IsNullOrEmpty(lossTypeIds))
            {
                QueryString.Add("lossTypeIds", lossTypeIds);
            }

            if (!string.IsNullOrEmpty(sites))
            {
                QueryString.Add("sites", sites);
            }

            if (!string.IsNullOrEmpty(taskIds))
            {
                QueryString.Add("taskIds", taskIds);
            }

            if (!string.IsNullOrEmpty(taskEntityIds))
            {
                QueryString.Add("taskEntityIds", taskEntityIds);
            }

            // filter and the id lists are set by different constructors, so an instance carries
            // one group or the other.
            if (filter != null)
            {
                // Each '&' in the filter text is replaced with EscapeDataString("&"), which is
                // "%26", so it is not read as a separator between query parameters. For example,
                // "a&b" is sent as "a%26b".
                QueryString.Add("filter", filter.ToString().Replace("&", System.Uri.EscapeDataString("&")));
            }
        }
    }
}

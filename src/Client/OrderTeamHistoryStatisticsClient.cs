using System.Collections.Generic;
using System.Linq;
using ZENDADOR.Abstract;
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Services.Services.OverallStatistics;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    /// <summary>
    /// Клиент для получения статистики истории заданий в выборке по участку бригадам за период
    /// </summary>
    public class OrderTeamHistoryStatisticsClient: ZENDADORClientBase<List<OrderTeamHistoryStatistics>>
    {
        /// <summary>
        /// Stored only by the DataFilter constructors. The string constructors leave it null.
        /// </summary>
        private DataFilter filter;
        private readonly string fields;

        /// <summary>
        /// Клиент для получения статистики истории заданий в выборке по участку бригадам за период
        /// </summary>
        /// <param name="baseUrl">адрес сервиса</param>
        /// <param name="prodplaceIds">идентификаторы участков</param>
        /// <param name="period">период статистики</param>
        /// <param name="groupingPeriodSeconds">группировать периоды по (секунды)</param>
        /// <param name="maxAge">свежетсь кэша входных данных, мс</param>
        /// <param name="awaitedFields">список ожидаемых полей ответа</param>
        public OrderTeamHistoryStatisticsClient(string baseUrl, string prodplaceIds, string period, int groupingPeriodSeconds, int maxAge = 0, IEnumerable<OrderStatisticsField> awaitedFields = null, IAuth auth = null) : base(baseUrl, auth)
        {
            // Here groupingPeriodSeconds is a path segment rather than a PeriodGrouping in the
            // query string, so no start time for the first period can be given.
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("period", period);
            Parameters.Add("groupingPeriodSeconds", groupingPeriodSeconds.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());

            // Fields are fixed at construction. The ZENDADORPeriod overload always passes null here,
            // which gives "all".
            fields = AwaitedFieldsToString(awaitedFields);
        }

        /// <summary>
        /// Клиент для получения статистики истории заданий в выборке по участку бригадам за период
        /// </summary>
        /// <param name="baseUrl">адрес сервиса</param>
        /// <param name="prodplaceIds">идентификаторы участков</param>
        /// <param name="period">период статистики</param>
        /// <param name="groupingPeriodSeconds">группировать периоды по (секунды)</param>
        /// <param name="maxAge">свежетсь кэша входных данных, мс</param>
        public OrderTeamHistoryStatisticsClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int groupingPeriodSeconds, int maxAge = 0, IAuth auth = null) : this(baseUrl, prodplaceIds, period.ToString(), groupingPeriodSeconds, maxAge, null, auth) {}

        /// <summary>
        /// filter must not be null. Only its ProdPlaceIds and ToString text are used, both in the
        /// path.
        /// </summary>
        public OrderTeamHistoryStatisticsClient(string baseUrl, DataFilter filter, int groupingPeriodSeconds, int maxAge = 0,
            IEnumerable<OrderStatisticsField> awaitedFields = null, IAuth auth = null) : base(baseUrl, auth)
        {
            this.filter = filter;

            Parameters.Add("prodplaceIds", filter.ProdPlaceIds);
            Parameters.Add("period", filter.ToString());
            Parameters.Add("groupingPeriodSeconds", groupingPeriodSeconds.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());

            fields = AwaitedFieldsToString(awaitedFields);
        }

        /// <summary>
        /// Not System.TimeSpan, because this file has no using System.
        /// </summary>
        public OrderTeamHistoryStatisticsClient(string baseUrl, DataFilter filter, TimeSpan groupingPeriod, int maxAge = 0,
            IEnumerable<OrderStatisticsField> awaitedFields = null, IAuth auth = null) : base(baseUrl, auth)
        {
            this.filter = filter;

            Parameters.Add("prodplaceIds", filter.ProdPlaceIds);
            Parameters.Add("period", filter.ToString());
            Parameters.Add("groupingPeriodSeconds", groupingPeriod.TotalSeconds.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());

            fields = AwaitedFieldsToString(awaitedFields);
        }

        protected override string UriTemplate => @"/OrderTeamHistoryStatistics_Get/{prodplaceIds}/{period}/{groupingPeriodSeconds}/{format}/{maxAge}";

        protected override void AddQueryStringParameters()
        {
            base.AddQueryStringParameters();

            // fields is always sent, with the value "all" when awaitedFields was null or empty.
            QueryString.Add("fields", fields);
        }

        /// <summary>
        /// Null or empty gives "all". Otherwise the values are comma-joined in order with
        /// duplicates kept. The sequence is enumerated twice, so a one-shot sequence would not work
        /// here.
        /// </summary>
        private string AwaitedFieldsToString(IEnumerable<OrderStatisticsField> awaitedFields)
        {
            return (awaitedFields == null || !awaitedFields.Any()) ? "all" : string.Join(",", awaitedFields.Select(x => x.ToString()));
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.OverallStatistics;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    /// <summary>
    /// Клиент для получения статистики истории заданий в выборке по участку за период
    /// </summary>
    public class OrderStatisticsClient: ZENDADORClientBase<List<OrderStatistics>>
    {
        /// <summary>
        /// Computed once in the constructor and sent with every request.
        /// </summary>
        private readonly string fields;
        private DataFilter filter;

        /// <summary>
        /// Клиент для получения статистики истории заданий в выборке по участку за период
        /// </summary>
        /// <param name="baseUrl">адрес сервиса</param>
        /// <param name="prodplaceIds">идентификаторы участков</param>
        /// <param name="period">период статистики</param>
        /// <param name="maxAge">свежетсь кэша входных данных, мс</param>
        /// <param name="awaitedFields">список ожидаемых полей ответа</param>
        public OrderStatisticsClient(string baseUrl, string prodplaceIds, string period, int maxAge = 0, IEnumerable<OrderStatisticsField> awaitedFields = null, IAuth auth = null) : base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("period", period);
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());

            fields = AwaitedFieldsToString(awaitedFields);
        }

        /// <summary>
        /// Клиент для получения статистики истории заданий в выборке по участку за период
        /// </summary>
        /// <param name="baseUrl">адрес сервиса</param>
        /// <param name="prodplaceIds">идентификаторы участков</param>
        /// <param name="period">период статистики</param>
        /// <param name="maxAge">свежетсь кэша входных данных, мс</param>
        /// <param name="awaitedFields">список ожидаемых полей ответа</param>
        public OrderStatisticsClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int maxAge = 0, IEnumerable<OrderStatisticsField> awaitedFields = null, IAuth auth = null)
            : this(baseUrl, prodplaceIds, period.ToString(), maxAge, awaitedFields, auth) {}

        public OrderStatisticsClient(string baseUrl, DataFilter filter, int maxAge = 0,
            IEnumerable<OrderStatisticsField> awaitedFields = null, IAuth auth = null) : base(baseUrl, auth)
        {
            // Kept only by this constructor. The string constructors leave it null.
            this.filter = filter;

            // filter must not be null. ProdPlaceIds fills the area segment, and the filter's
            // ToString text fills the period segment.
            Parameters.Add("prodplaceIds", filter.ProdPlaceIds);
            Parameters.Add("period", filter.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());

            fields = AwaitedFieldsToString(awaitedFields);
        }

        protected override string UriTemplate => @"/OrderStatistics_Get/{prodplaceIds}/{period}/{format}/{maxAge}";

        protected override void AddQueryStringParameters()
        {
            base.AddQueryStringParameters();

            // fields is always added, so the service receives "all" when no fields were requested.
            QueryString.Add("fields", fields);
        }

        /// <summary>
        /// Null or empty gives "all". Otherwise the ToString values are joined with commas in
        /// order, so [X, Y] gives "X,Y". Any and Select both enumerate the sequence, so it must
        /// yield the same items twice.
        /// </summary>
        private string AwaitedFieldsToString(IEnumerable<OrderStatisticsField> awaitedFields)
        {
            return (awaitedFields == null || !awaitedFields.Any()) ? "all" : string.Join(",", awaitedFields.Select(x => x.ToString()));
        }
    }
}

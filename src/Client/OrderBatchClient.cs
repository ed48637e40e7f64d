using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.OrderInfo;
using Zendador.Client.Auth;
using System.Collections.Generic;

namespace ZENDADOR.Client
{
    /// <summary>
    /// Клиент для получения информации о порциях выпуска
    /// </summary>
    public class OrderBatchClient : ZENDADORClientBase<List<OrderBatchDTO>>
    {
        /// <summary>
        /// Конструктор нужен для тестов
        /// </summary>
        protected OrderBatchClient() {}

        /// <summary>
        /// Клиент для получения информации заданий в выборке по участку за период
        /// </summary>
        /// <param name="baseUrl">адрес сервиса</param>
        /// <param name="prodplaceIds">идентификаторы участков, разделитель запятая</param>
        /// <param name="period">период статистики. Можно указывать стандартные статичные варианты,
        /// а также, использовать синтаксис построения гибких периодов. Например: дней - ‘3d’, 
        /// месяцев или лет - ‘2q’, 2y’, часов или минут - ‘5h’, ‘2m’.
        /// Можно использоваться смешения вариантов ‘1d4h’</param>
        /// <param name="maxAge">свежесть кэша входных данных, мс</param>
        public OrderBatchClient(string baseUrl, string prodplaceIds, string period, int maxAge,IAuth auth = null) : base(baseUrl, auth)
        {
            // Keys must keep matching the placeholder names in UriTemplate. The ZENDADORPeriod overload
            // only converts period to its string form before arriving here.
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("period", period);
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }

        /// <summary>
        /// Клиент для получения информации о заданиях в выборке по участку за период
        /// </summary>
        /// <param name="baseUrl">адрес сервиса</param>
        /// <param name="prodplaceIds">идентификаторы участков</param>
        /// <param name="period">период статистики</param>
        /// <param name="maxAge">свежесть кэша входных данных, мс</param>
        public OrderBatchClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int maxAge = 0, IAuth auth = null) : this(baseUrl, prodplaceIds, period.ToString(), maxAge, auth) {}

        /// <summary>
        /// Segment order is areas, period, format, then maxAge, where maxAge is in milliseconds.
        /// </summary>
        protected override string UriTemplate => @"/OrderBatch_Get/{prodplaceIds}/{period}/{format}/{maxAge}";
    }
}

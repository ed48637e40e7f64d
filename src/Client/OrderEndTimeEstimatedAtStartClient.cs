using System.Collections.Generic;
using ZENDADOR.Services.Services.OrderEndTime;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    /// <summary>
    /// Клиент для получения информация об оценочном времени окончания заданий, которое
    /// вычисляется в момент запуска задания, и если в процессе выполнения задания оно не будет
    /// переоценено, то то по нему задание должно закончиться.
    /// Важно: Оценивается только нормативное время.
    /// </summary>
    public class OrderEndTimeEstimatedAtStartClient : ZENDADORClientBase<List<OrderEndTimeDTO>>
    {
        /// <summary>
        /// Конструктор нужен для тестов
        /// </summary>
        protected OrderEndTimeEstimatedAtStartClient() {}

        /// <summary>
        /// Клиент для получения информации об оценочном времени окончания заданий, вычисленном в момент их запуска.
        /// </summary>
        /// <param name="baseUrl">адрес сервиса</param>
        /// <param name="prodplaceIds">идентификаторы участков, разделитель запятая</param>
        /// <param name="maxAge">свежесть кэша входных данных, мс</param>
        public OrderEndTimeEstimatedAtStartClient(string baseUrl, string prodplaceIds, int maxAge = 0, IAuth auth = null) : base(baseUrl, auth)
        {
            // No period is sent: the estimate is the one made when each order started, so only
            // areas and cache freshness are needed.
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("format", "JSON");
            // maxAge is in milliseconds, and 0 is the default.
            Parameters.Add("maxAge", maxAge.ToString());
        }

        /// <summary>
        /// Path segments are areas, format, then maxAge.
        /// </summary>
        protected override string UriTemplate => @"/OrderEndTimeEstimatedAtStart_Get/{prodplaceIds}/{format}/{maxAge}";
    }
}

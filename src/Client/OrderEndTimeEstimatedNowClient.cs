using System.Collections.Generic;
using ZENDADOR.Services.Services.OrderEndTime;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    /// <summary>
    /// Клиент для получения выборки информации об ожидаемом и скорректированном выборкой времени окончания заданий.
    /// </summary>
    public class OrderEndTimeEstimatedNowClient : ZENDADORClientBase<List<OrderEndTimeEstimatedNow>>
    {
        /// <summary>
        /// Конструктор нужен для тестов
        /// </summary>
        protected OrderEndTimeEstimatedNowClient() {}

        /// <summary>
        /// Клиент для получения выборки информации об ожидаемом и скорректированном выборкой времени окончания заданий.
        /// </summary>
        /// <param name="baseUrl">адрес сервиса</param>
        /// <param name="prodplaceIds">идентификаторы участков, разделитель запятая</param>
        /// <param name="lifeTime">время действия результата в кэша и в секундах (>= 0). Если lifeTime задано как 0 (по умолчанию), то время жизни результата в кэше не устанавливается.  </param>
        public OrderEndTimeEstimatedNowClient(string baseUrl, string prodplaceIds, int lifeTime = 0, IAuth auth = null) : base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("format", "JSON");
            // This endpoint takes lifeTime in seconds instead of maxAge in milliseconds. The
            // default of 0 sets no cache lifetime for the result.
            Parameters.Add("lifeTime", lifeTime.ToString());
        }

        /// <summary>
        /// The last segment is {lifeTime}, so the key added above must keep that name.
        /// </summary>
        protected override string UriTemplate => @"/OrderEndTimeEstimatedNow_Get/{prodplaceIds}/{format}/{lifeTime}";
    }
}

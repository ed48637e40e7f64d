using System.Collections.Generic;
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.OrderInfo;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    /// <summary>
    /// Клиент для получения плановых заданий
    /// </summary>
    public class OrderPlannedClient : ZENDADORClientBase<List<OrderPlannedDTO>>
    {
        /// <summary>
        /// Конструктор нужен для тестов
        /// </summary>
        protected OrderPlannedClient() {}

        /// <summary>
        /// Клиент для получения плановых заданий в выборке по участку за период.
        /// </summary>
        /// <param name="baseUrl">адрес сервиса</param>
        /// <param name="prodplaceIds">идентификаторы участков, разделитель запятая</param>
        /// <param name="period">период статистики. Можно указывать стандартные статичные варианты,
        /// а также, использовать синтаксис построения гибких периодов. Например: дней - ‘3d’, 
        /// месяцев или лет - ‘2q’, 2y’, часов или минут - ‘5h’, ‘2m’.
        /// Можно использоваться смешения вариантов ‘1d4h’</param>
        /// <param name="withPlannedStartTimeOnly">выдавать только задания, имеющие плановые времена (если false,
        /// то также будут выданы и задания, не имеющие имеющие плановых времен)</param>
        /// <param name="maxAge">свежетсь кэша входных данных, мс</param>
        public OrderPlannedClient(string baseUrl, string prodplaceIds, string period, bool withPlannedStartTimeOnly, int maxAge = 0, IAuth auth = null) : base(baseUrl, auth)
        {
            // The ZENDADORPeriod overload lands here with period already converted to a string. ids and
            // period are stored unchanged.
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("period", period);
            // Lowercase literals are written out because bool.ToString() would give "True" or
            // "False".
            Parameters.Add("withPlannedStartTimeOnly", withPlannedStartTimeOnly ? "true" : "false");
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }

        /// <summary>
        /// Клиент для получения плановых заданий в выборке по участку за период.
        /// </summary>
        /// <param name="baseUrl">адрес сервиса</param>
        /// <param name="prodplaceIds">идентификаторы участков</param>
        /// <param name="period">период статистики</param>
        /// <param name="withPlannedStartTimeOnly">выдавать только задания, имеющие плановые времена (если false,
        /// то также будут выданы и задания, не имеющие имеющие плановых времен)</param>
        /// <param name="maxAge">свежетсь кэша входных данных, мс</param>
        public OrderPlannedClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, bool withPlannedStartTimeOnly,
            int maxAge = 0, IAuth auth = null)
            : this(baseUrl, prodplaceIds, period.ToString(), withPlannedStartTimeOnly, maxAge, auth)
        {
        }

        /// <summary>
        /// withPlannedStartTimeOnly is a path segment between period and format, so it is always
        /// sent, whether true or false.
        /// </summary>
        protected override string UriTemplate => @"/OrderPlanned_Get/{prodplaceIds}/{period}/{withPlannedStartTimeOnly}/{format}/{maxAge}";
    }
}

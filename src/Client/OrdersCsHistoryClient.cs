using System.Collections.Generic;
using System.Linq;
using ZENDADOR.Services.Services.OrderCs;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    /// <summary>
    /// Клиент для получения истории показаний ОПУ
    /// </summary>
    public class OrdersCsHistoryClient : ZENDADORClientBase<List<OrderCSHistoricalValuesDTO>>
    {
        /// <summary>
        /// клиент для получения истории показаний ОПУ
        /// </summary>
        /// <param name="baseUrl">адрес сервиса</param>
        /// <param name="operatorStationIds">идентификаторы пультов операторов, разделитель запятая</param>
        /// <param name="maxAge">свежетсь кэша входных данных, мс</param>
        public OrdersCsHistoryClient(string baseUrl, string operatorStationIds, int maxAge = 0, IAuth auth = null) : base(baseUrl, auth)
        {
            // The collection overload joins ids with commas, so {3, 7} becomes "3,7". An empty
            // collection gives "", and a null one makes string.Join throw ArgumentNullException.
            // The single-id overload passes its ToString text.
            Parameters.Add("operatorStationIds", operatorStationIds);
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }

        /// <summary>
        /// Клиент для получения истории показаний ОПУ
        /// </summary>
        /// <param name="baseUrl">адрес сервиса</param>
        /// <param name="operatorStationIds">идентификаторы пультов операторов</param>
        /// <param name="maxAge">свежетсь кэша входных данных, мс</param>
        public OrdersCsHistoryClient(string baseUrl, IEnumerable<int> operatorStationIds, int maxAge = 0, IAuth auth = null)
            : this(baseUrl, string.Join(",", operatorStationIds), maxAge, auth) {}

        /// <summary>
        /// Клиент для получения истории показаний ОПУ
        /// </summary>
        /// <param name="baseUrl">адрес сервиса</param>
        /// <param name="operatorStationId">идентификатор пульта оператора</param>
        /// <param name="maxAge">свежетсь кэша входных данных, мс</param>
        public OrdersCsHistoryClient(string baseUrl, int operatorStationId, int maxAge = 0, IAuth auth = null)
            : this(baseUrl, operatorStationId.ToString(), maxAge, auth) {}

        /// <summary>
        /// Path segments are station ids, format, then maxAge in milliseconds.
        /// </summary>
        protected override string UriTemplate => @"/OrdersCSHistory_Get/{operatorStationIds}/{format}/{maxAge}";
    }
}

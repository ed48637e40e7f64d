using System.Collections.Generic;
using System.Linq;
using ZENDADOR.Services.Services.OrderCs;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    /// <summary>
    /// Клиент для получения текущих показаний ОПУ
    /// </summary>
    public class OrdersCsUsageClient : ZENDADORClientBase<List<OperatorStationUsedOrderCsDTO>>
    {
        /// <summary>
        /// клиент для получения текущих показаний ОПУ
        /// </summary>
        /// <param name="baseUrl">адрес сервиса</param>
        /// <param name="operatorStationIds">идентификаторы пультов операторов, разделитель запятая</param>
        /// <param name="maxAge">свежетсь кэша входных данных, мс</param>
        public OrdersCsUsageClient(string baseUrl, string operatorStationIds, int maxAge = 0, IAuth auth = null) : base(baseUrl, auth)
        {
            // Collections are joined the same way as in the history client: {3, 7} becomes "3,7",
            // and an empty collection gives "". A null collection throws ArgumentNullException
            // from string.Join.
            Parameters.Add("operatorStationIds", operatorStationIds);
            Parameters.Add("format", "JSON");
            // The overload without ids passes "0" as operatorStationIds.
            Parameters.Add("maxAge", maxAge.ToString());
        }

        /// <summary>
        /// Клиент для получения текущих показаний ОПУ
        /// </summary>
        /// <param name="baseUrl">адрес сервиса</param>
        /// <param name="operatorStationIds">идентификаторы пультов операторов</param>
        /// <param name="maxAge">свежетсь кэша входных данных, мс</param>
        public OrdersCsUsageClient(string baseUrl, IEnumerable<int> operatorStationIds, int maxAge = 0, IAuth auth = null)
            : this(baseUrl, string.Join(",", operatorStationIds), maxAge, auth) {}

        /// <summary>
        /// Клиент для получения текущих показаний ОПУ
        /// </summary>
        /// <param name="baseUrl">адрес сервиса</param>
        /// <param name="operatorStationId">идентификатор пульта оператора</param>
        /// <param name="maxAge">свежетсь кэша входных данных, мс</param>
        public OrdersCsUsageClient(string baseUrl, int operatorStationId, int maxAge = 0, IAuth auth = null)
            : this(baseUrl, operatorStationId.ToString(), maxAge, auth) {}

        /// <summary>
        /// Клиент для получения текущих показаний ОПУ
        /// </summary>
        /// <param name="baseUrl">адрес сервиса</param>
        /// <param name="maxAge">свежетсь кэша входных данных, мс</param>
        public OrdersCsUsageClient(string baseUrl, int maxAge = 0, IAuth auth = null)
            : this(baseUrl, "0", maxAge, auth) {}

        /// <summary>
        /// Path segments are station ids, format, then maxAge in milliseconds.
        /// </summary>
        protected override string UriTemplate => @"/OrdersCsUsage_Get/{operatorStationIds}/{format}/{maxAge}";
    }
}

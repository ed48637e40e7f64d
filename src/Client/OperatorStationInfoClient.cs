using System.Collections.Generic;
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.OperatorStationInfo;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    /// <summary>
    /// Клиент для получения информации об операторских пультах
    /// </summary>
    public class OperatorStationInfoClient : ZENDADORClientBase<List<OperatorStationCollectionInfoDTO>>
    {
        /// <summary>
        /// Конструктор нужен для тестов
        /// </summary>
        protected OperatorStationInfoClient() {}

        /// <summary>
        /// Клиент для получения информации об операторских пультах
        /// </summary>
        /// <param name="baseUrl">адрес сервиса</param>
        /// <param name="operatorStationIds">идентификаторы операторских пультов, разделитель запятая</param>
        /// <param name="maxAge">свежесть кэша входных данных, мс</param>
        public OperatorStationInfoClient(string baseUrl, string operatorStationIds, int maxAge, IAuth auth = null) : base(baseUrl, auth)
        {
            // The ids arrive as one string and fill the path segment of the same name.
            Parameters.Add("operatorStationIds", operatorStationIds);
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }

        /// <summary>
        /// filter must not be null. Only its OperatorStationIds is used; the rest of the filter,
        /// including any period, is not sent.
        /// </summary>
        public OperatorStationInfoClient(string baseUrl, DataFilter filter, int maxAge = 0, IAuth auth = null) : this(baseUrl, filter.OperatorStationIds, maxAge, auth) {}

        protected override string UriTemplate => @"/OSInfo_Get/{operatorStationIds}/{format}/{maxAge}";
    }
}

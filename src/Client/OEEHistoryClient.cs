using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.OEE;
using Zendador.Client.Auth;
using System.Collections.Generic;

namespace ZENDADOR.Client
{
    /// <summary>
    /// Клиент для получения истории данных о КР по периодам
    /// </summary>
    public class OEEHistoryClient : ZENDADORClientBase<List<OEEHistoryRecordDTO>>
    {
        /// <summary>
        /// Конструктор нужен для тестов
        /// </summary>
        protected OEEHistoryClient() {}

        /// <summary>
        /// Клиент для получения истории данных о КР по периодам
        /// </summary>
        /// <param name="baseUrl">адрес сервиса</param>
        /// <param name="prodplaceIds">идентификаторы участков, разделитель запятая</param>
        /// <param name="period">период статистики. Можно указывать стандартные статичные варианты,
        /// а также, использовать синтаксис построения гибких периодов. Например: дней - ‘3d’, 
        /// месяцев или лет - ‘2q’, 2y’, часов или минут - ‘5h’, ‘2m’.
        /// Можно использоваться смешения вариантов ‘1d4h’</param>
        /// <param name="groupingPeriodSeconds">группировать периоды по (секунды)</param>
        /// <param name="maxResultCount">Макс. кол-во записей в результате</param>
        /// <param name="maxAge">свежесть кэша входных данных, мс</param>
        public OEEHistoryClient(string baseUrl, string prodplaceIds, string period, int groupingPeriodSeconds, int maxResultCount, int maxAge = 0, IAuth auth = null) : base(baseUrl, auth)
        {
            // Besides areas and period, the grouping length in seconds and the result cap are path
            // segments. Both are therefore always sent, including when they are zero.
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("period", period.ToString());
            Parameters.Add("groupingPeriodSeconds", groupingPeriodSeconds.ToString());
            Parameters.Add("maxResultCount", maxResultCount.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }

        /// <summary>
        /// Клиент для получения истории данных о КР по периодам
        /// </summary>
        /// <param name="prodplaceIds">идентификаторы участков, разделитель запятая</param>
        /// <param name="period">период статистики.</param>
        /// <param name="groupingPeriodSeconds">группировать периоды по (секунды)</param>
        /// <param name="maxResultCount">Макс. кол-во записей в результате</param>
        /// <param name="maxAge">свежесть кэша входных данных, мс</param>
        public OEEHistoryClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int groupingPeriodSeconds, int maxResultCount, int maxAge = 0, IAuth auth = null) : this(baseUrl, prodplaceIds, period.ToString(), groupingPeriodSeconds, maxResultCount, maxAge, auth) {}

        protected override string UriTemplate => @"/OEEHistory_Get/{prodplaceIds}/{period}/{groupingPeriodSeconds}/{maxResultCount}/{format}/{maxAge}";
    }
}

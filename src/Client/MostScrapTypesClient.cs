using System.Collections.Generic;
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.ScrapType;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    /// <summary>
    /// Клиент для получения топа самых частых поводов для отбраковки
    /// </summary>
    public class MostScrapTypesClient: ZENDADORClientBase<List<ScrapTypeOccurrenceDTO>>
    {
        /// <summary>
        /// Конструктор нужен для тестов
        /// </summary>
        protected MostScrapTypesClient() {}

        /// <summary>
        /// Клиент для получения топа самых частых поводов для отбраковки за указанный период.
        /// </summary>
        /// <param name="baseUrl">адрес сервиса</param>
        /// <param name="prodplaceIds">идентификаторы участков, разделитель запятая</param>
        /// <param name="period">период статистики. Можно указывать стандартные статичные варианты,
        /// а также, использовать синтаксис построения гибких периодов. Например: дней - ‘3d’, 
        /// месяцев или лет - ‘2q’, 2y’, часов или минут - ‘5h’, ‘2m’.
        /// Можно использоваться смешения вариантов ‘1d4h’</param>
        /// <param name="n">кол-во поводов</param>
        /// <param name="maxAge">свежость кэша входных данных, мс</param>
        /// <param name="auth">провайдер авторизации запроса</param>
        public MostScrapTypesClient(string baseUrl, string prodplaceIds, string period, int n, int maxAge, IAuth auth = null) : base(baseUrl, auth)
        {
            // Keys must keep matching the placeholder names in UriTemplate. Renaming one side
            // alone breaks that pairing.
            Parameters.Add("prodplaceIds", prodplaceIds);
            // period must not be null here, because ToString on a null string throws
            // NullReferenceException before the request is built.
            Parameters.Add("period", period.ToString());
            // n is stored under "count", the name the template uses, not under its own parameter
            // name.
            Parameters.Add("count", n.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }

        /// <summary>
        /// <see cref="MostScrapTypesClient.MostScrapTypesClient(string, string, string, int, int, IAuth)"/>
        /// </summary>
        public MostScrapTypesClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int n, int maxAge = 0, IAuth auth = null) 
            : this(baseUrl, prodplaceIds, period.ToString(), n, maxAge, auth) {}
        
        /// <summary>
        /// Path segment order is areas, period, count, format, then maxAge.
        /// </summary>
        protected override string UriTemplate => "/MostScrapTypes_Get/{prodplaceIds}/{period}/{count}/{format}/{maxAge}";
    }
}

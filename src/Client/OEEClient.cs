using System.Collections.Generic;
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.OEE;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    /// <summary>
    /// Клиент для получения данных о КР конкретно за данный период
    /// </summary>
    public class OEEClient : ZENDADORClientBase<List<OEEDTO>>
    {
        /// <summary>
        /// Set only by the DataFilter constructor. The other constructors leave it false.
        /// </summary>
        private readonly bool group;

        /// <summary>
        /// Конструктор нужен для тестов
        /// </summary>
        protected OEEClient() {}

        /// <summary>
        /// Клиент для получения данных о КР конкретно за данный период
        /// </summary>
        /// <param name="baseUrl">адрес сервиса</param>
        /// <param name="prodplaceIds">идентификаторы участков, разделитель запятая</param>
        /// <param name="period">период статистики. Можно указывать стандартные статичные варианты,
        /// а также, использовать синтаксис построения гибких периодов. Например: дней - ‘3d’, 
        /// месяцев или лет - ‘2q’, 2y’, часов или минут - ‘5h’, ‘2m’.
        /// Можно использоваться смешения вариантов ‘1d4h’</param>
        /// <param name="maxAge">свежесть кэша входных данных, мс</param>
        public OEEClient(string baseUrl, string prodplaceIds, string period, int maxAge = 0, IAuth auth = null) : base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("period", period.ToString());
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }

        /// <summary>
        /// Клиент для получения данных о КР конкретно за данный период
        /// </summary>
        public OEEClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int maxAge = 0, IAuth auth = null) : this(baseUrl, prodplaceIds, period.ToString(), maxAge, auth) {}

        /// <summary>
        /// The filter is copied, and its ProdPlaceIds fills the area segment. Its full ToString
        /// text goes into the period segment.
        /// </summary>
        public OEEClient(string baseUrl, DataFilter filter, int maxAge = 0, bool group = false, IAuth auth = null) : this(baseUrl, new DataFilter(filter).ProdPlaceIds, new DataFilter(filter).ToString(), maxAge, auth)
        {
            this.group = group;
        }

        protected override string UriTemplate => @"/OEE_Get/{prodplaceIds}/{period}/{format}/{maxAge}";

        protected override void AddQueryStringParameters()
        {
            // False omits the key altogether rather than sending group=0.
            if (group)
            {
                QueryString.Add("group", "1");
            }
        }
    }
}

using System.Collections.Generic;
using ZENDADOR.Abstract;
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Services.Services.OrderInfo;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    /// <summary>
    /// Клиент для получения детальной информации о текущем ходе выполнения заданий
    /// </summary>
    public class OrderInfoDetailedClient : ZENDADORClientBase<List<OrderInfoDetailedDTO>>
    {
        /// <summary>
        /// Конструктор нужен для тестов
        /// </summary>
        protected OrderInfoDetailedClient() {}

        /// <summary>
        /// When left null, the request carries no group or grouptype keys.
        /// </summary>
        private FactoryDivision? division;

        /// <summary>
        /// Клиент для получения информации о заданиях в выборке по участку
        /// </summary>
        /// <param name="baseUrl">адрес сервиса</param>
        /// <param name="prodplaceIds">идентификаторы участков</param>
        /// <param name="lifeTime">время действия результата в кэша и в секундах (>= 0). Если lifeTime задано как 0 (по умолчанию), то время жизни результата в кэше не устанавливается.  </param>
        /// <param name="division">группы цеха</param>
        public OrderInfoDetailedClient(string baseUrl, string prodplaceIds = "0", int lifeTime = 0, FactoryDivision? division = null, IAuth auth = null) : base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("format", "JSON");
            // lifeTime is in seconds, and the default of 0 sets no cache lifetime. The template
            // names this segment {lifeTime}, not {maxAge}.
            Parameters.Add("lifeTime", lifeTime.ToString());
            this.division = division;
        }

        protected override string UriTemplate => @"/OrderInfoDetailed_Get/{prodplaceIds}/{format}/{lifeTime}";

        protected override void AddQueryStringParameters()
        {
            base.AddQueryStringParameters();

            // group=1 and grouptype are added as a pair. grouptype is the integer value of
            // division, so reordering or renumbering the enum changes what is sent.
            if (division.HasValue)
            {
                QueryString.Add("group", "1");
                QueryString.Add("grouptype", ((int)division.Value).ToString());
            }
        }
    }
}

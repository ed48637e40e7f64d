using System.Collections.Generic;
using ZENDADOR.Abstract;
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Services.Services.OrderInfo;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    /// <summary>
    /// Клиент для получения информации о текущем ходе выполнения заданий
    /// </summary>
    public class OrderInfoClient: ZENDADORClientBase<List<OrderInfoDTO>>
    {
        /// <summary>
        /// Конструктор нужен для тестов
        /// </summary>
        protected OrderInfoClient() {}

        /// <summary>
        /// Null means no grouping keys are added to the query string.
        /// </summary>
        private FactoryDivision? division;

        /// <summary>
        /// Клиент для получения информации о заданиях в выборке по участку
        /// </summary>
        /// <param name="baseUrl">адрес сервиса</param>
        /// <param name="prodplaceIds">идентификаторы участков</param>
        /// <param name="lifeTime">время действия результата в кэша и в секундах (>= 0). Если lifeTime задано как 0 (по умолчанию), то время жизни результата в кэше не устанавливается.  </param>
        /// <param name="division">группы цеха</param>
        public OrderInfoClient(string baseUrl, string prodplaceIds = "0", int lifeTime = 0, FactoryDivision? division = null, IAuth auth = null) : base(baseUrl, auth)
        {
            Parameters.Add("prodplaceIds", prodplaceIds);
            Parameters.Add("format", "JSON");
            // lifeTime is in seconds, unlike the millisecond maxAge of other clients. A value of 0
            // sets no cache lifetime.
            Parameters.Add("lifeTime", lifeTime.ToString());
            this.division = division;
        }

        protected override string UriTemplate => @"/OrderInfo_Get/{prodplaceIds}/{format}/{lifeTime}";

        protected override void AddQueryStringParameters()
        {
            base.AddQueryStringParameters();

            // The two keys go together: group=1 switches grouping on, and grouptype carries the
            // numeric value of division, not its name.
            if (division.HasValue)
            {
                QueryString.Add("group", "1");
                QueryString.Add("grouptype", ((int)division.Value).ToString());
            }
        }
    }
}

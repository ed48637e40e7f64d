/*
 * Requests the last used articles for operator stations over a period, with count, format and
 * maxAge in the path. All three constructors end in the string one. The filter overload takes
 * station ids and period from the filter, so a null filter throws.
 */
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.Articles;
using System.Collections.Generic;
using ZENDADOR.Client.Interfaces;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
	public class LastUsedArticlesClient : ZENDADORClientBase<List<LastUsedArticlesDTO>>
	{
		protected LastUsedArticlesClient()
		{
		}

		public LastUsedArticlesClient(string baseUrl, string operatorStation_Ids, string period, int? count, int maxAge, IAuth auth = null) : base(baseUrl, auth)
		{
			Parameters.Add("operatorStation_Ids", operatorStation_Ids);
			Parameters.Add("period", period);
            // A null count is sent as the literal text "null" in its path segment; 12 is sent as
            // "12".
            Parameters.Add("count", count != null ? count.Value.ToString() : "null");
			Parameters.Add("format", "JSON");
			Parameters.Add("maxAge", maxAge.ToString());
		}

		public LastUsedArticlesClient(string baseUrl, string operatorStation_Ids, ZENDADORPeriod period, int? count, int maxAge, IAuth auth = null)
			: this(baseUrl, operatorStation_Ids, period.ToString(), count, maxAge, auth)
		{
		}

        public LastUsedArticlesClient(string baseUrl, DataFilter filter, int? count, int maxAge = 0, IAuth auth = null)
            : this(baseUrl, filter.OperatorStationIds, filter.Period, count, maxAge, auth)
        {
        }

        protected override string UriTemplate => @"/LastUsedArticles_Get/{operatorStation_Ids}/{period}/{count}/{format}/{maxAge}";
    }
}

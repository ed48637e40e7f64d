/*
 * Requests tool records as a list of ToolDto through the Tool_Get path, whose placeholders match
 * the three parameter keys added in the constructor.
 */
using System.Collections.Generic;
using ZENDADOR.Services.Services.Tool;

namespace ZENDADOR.Client.AccumulatedValues
{
    using Zendador.Client.Auth;
    public class ToolClient : ZENDADORClientBase<List<ToolDto>>
    {
        public ToolClient(string baseUrl, string toolids = null, int maxAge = 0, IAuth auth = null)
            : base(baseUrl, auth)
        {
            // A null toolids becomes "0", so a client built with defaults supplies 0, JSON and 0
            // as the path values.
            Parameters.Add("toolids", toolids ?? "0");
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }

        protected override string UriTemplate
        {
            get => "/Tool_Get/{toolids}/{format}/{maxAge}";
        }
    }
}

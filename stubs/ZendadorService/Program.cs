// A stand-in for the ZENDADOR service and its identity server, for running the clients and the
// tests on this machine. It answers on one HttpListener URL:
//   GET  .../ZENDADORService.svc/<Operation>/<segments>?<query>   and
//   POST .../ZENDADORService.svc/<Operation> with a JSON body,
// taking each reply's Data from data.json (one entry per operation name, matched without regard
// to case), plus GET /.well-known/openid-configuration and POST /connect/token.
// Usage: ZendadorService.exe <url, e.g. http://127.0.0.1:8733/> [clientId secret]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZendadorService
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length != 1 && args.Length != 3)
            {
                Console.Error.WriteLine("usage: ZendadorService.exe <url> [clientId secret]");
                Environment.Exit(2);
            }
            using (new StandInService(args[0], args.Length == 3 ? args[1] : null, args.Length == 3 ? args[2] : null))
            {
                Console.WriteLine("ZENDADOR stand-in listening on " + args[0] + " (Ctrl+C stops it)");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }

    public sealed class StandInService : IDisposable
    {
        // Segment names of each GET route, in template order (P, F, L, G, R as in SERVICE.md).
        const string Routes = "Amount_Get=P/F AmountGoal_Get=P/F AmountHistory_Get=P/G/R/F AmountOEE_Get=P/F AmountOEEWithGoal_Get=P/F " +
            "AmountWithGoal_Get=P/F ArticleTeamHistoryStatistics_Get=P/G/F ArticleTeamStatistics_Get=P/F Attachment_Get=attachmentIds/F " +
            "AttachmentListForDTO_Get=dtoIds/F Availability_Get=P/F AvailabilityHistory_Get=P/G/R/F ChangeOverTime_Get=P/F " +
            "CounterValues_Get=prodplaceIds/F DatabaseState_Get=checkTypes/firstIssueOnly/F DepartmentInfo_Get=prodplaceIds/F " +
            "DowntimeStatistics_Get=P/F DTOCount_Get=P/F DTODetailed_Get=P/L " +
            "DTOList_Get=P/count/filterByDuration/filterByStartTime/lossTypeFilter/F DTOTime_Get=P/F DTType_Get=group_id/type_id/F " +
            "DTTypeGroup_Get=group_id/F DTTypeGroupDuration_Get=P/group_ids/includeUncoded/F DTTypesWithMostDTTimes_Get=P/n/F " +
            "DTTypesWithMostDTTimesHistory_Get=P/F DTTypesWithMostFrequency_Get=P/n/F DTTypesWithMostFrequencyFiltered_Get=P/n/accessLevel/F " +
            "FactoryDivisionConnections_Get=period/F FactoryStructure_Get=F LastDTOs_Get=P/n/L LastDTOsWithCSFields_Get=P/n/L " +
            "LastUsedArticles_Get=operatorStation_Ids/period/count/F LogBookNoteStatus_Get=F MeanTime_Get=P/F MMProdTime_Get=P/timeunit/F " +
            "MostDTOs_Get=P/n/L MostScrapTypes_Get=P/count/F Name_Get=F OEE_Get=P/F OEEHistory_Get=P/G/R/F OeeHistoryDetailed_Get=P/F " +
            "OrderBatch_Get=P/F OrderEndTimeEstimatedAtStart_Get=prodplaceIds/F OrderEndTimeEstimatedNow_Get=prodplaceIds/L " +
            "OrderHistory_Get=P/F OrderHistoryStatistics_Get=P/F OrderInfo_Get=prodplaceIds/L OrderInfoDetailed_Get=prodplaceIds/L " +
            "OrderInfoPlanned_Get=prodplaceIds/count/F OrderPlanned_Get=P/withPlannedStartTimeOnly/F OrdersCSHistory_Get=operatorStationIds/F " +
            "OrdersCsUsage_Get=operatorStationIds/F OrderStatistics_Get=P/F OrderTeamHistoryStatistics_Get=P/G/F OrderTeamStatistics_Get=P/F " +
            "OSInfo_Get=operatorStationIds/F Pace_Get=P/L PaceGoal_Get=P/F PaceWithGoal_Get=P/F Performance_Get=P/F " +
            "PerformanceHistory_Get=P/G/R/F PeriodDates_Get=P/L PlanProdTimeOfActiveCycle_Get=prodplaceIds/F ProdPlaceCount_Get=L " +
            "ProdPlaceGoal_Get=prodplaceIds/L ProdPlaceStatus_Get=prodplaceIds/requiresDTTime/L ProductChangeover_Get=filter/F " +
            "ProductionProgress_Get=P/F ProductionTimeHistory_Get=P/F ProductionTimeReal_Get=P/F Productivity_Get=prodplaceIds/L " +
            "Quality_Get=P/F QualityHistory_Get=P/G/R/F ScrapByArticles_Get=filter/F ScrapStatistics_Get=P/F Settings_Get=F " +
            "ShiftHistoryStatistics_Get=P/G/F ShiftStatistics_Get=P/F Speed_Get=P/L SpeedCurrent_Get=prodplaceIds/cycles/F SpeedGoal_Get=P/L " +
            "SpeedHistory_Get=P/G/R/F SpeedWithGoal_Get=P/F SpeedWithGoalHistory_Get=P/F TaskHistory_Get=period/F " +
            "TaskOverdueStatus_Get=prodplaceIds/F TeamCalendar_Get=P/F TeamHistoryStatistics_Get=P/G/F TeamInfo_Get=prodplaceIds/F " +
            "TechnicalAvailability_Get=P/F TimeOverhead_Get=P/L Tool_Get=toolids/F UncodedDTOCount_Get=prodplaceIds/F " +
            "UserCheck_Get=username/password/format UserPassword_Set=username/oldPassword/newPassword/format " +
            "UserPermission_Get=username/password/format";

        static readonly Dictionary<string, string> Short = new Dictionary<string, string> { ["P"] = "prodplaceIds/period",
            ["F"] = "format/maxAge", ["L"] = "format/lifeTime", ["G"] = "groupingPeriodSeconds", ["R"] = "maxResultCount" };

        static readonly Dictionary<string, string[]> Segments = Routes.Split(' ').Select(r => r.Split('='))
            .ToDictionary(r => r[0], r => r[1].Split('/').SelectMany(n => Short.TryGetValue(n, out var x) ? x.Split('/') : new[] { n }).ToArray(),
                StringComparer.OrdinalIgnoreCase);

        static readonly HashSet<string> Writes = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "Andon_Set", "DTODTType_Set", "Article_Delete", "Article_Reconnect", "Article_SetMany", "Article_Set" };

        readonly HttpListener listener = new HttpListener();
        readonly Dictionary<string, JToken> data;
        readonly byte[] logo;
        readonly string clientId, secret;
        readonly string token = Guid.NewGuid().ToString("N");

        public StandInService(string url, string clientId = null, string secret = null)
        {
            // CodeBase, not Location: test runners may run a shadow copy that lacks the data file.
            var dir = Path.GetDirectoryName(new Uri(typeof(StandInService).Assembly.CodeBase).LocalPath);
            using (var reader = new JsonTextReader(File.OpenText(Path.Combine(dir, "data.json"))) { DateParseHandling = DateParseHandling.None })
                data = JObject.Load(reader).Properties().ToDictionary(p => p.Name, p => p.Value, StringComparer.OrdinalIgnoreCase);
            logo = File.ReadAllBytes(Path.Combine(dir, "logo.png"));
            this.clientId = clientId;
            this.secret = secret;
            listener.Prefixes.Add(url.EndsWith("/") ? url : url + "/");
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        void Answer(HttpListenerContext context)
        {
            try
            {
                var request = context.Request;
                string body = request.HasEntityBody ? new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd() : "";
                var raw = request.RawUrl.Split(new[] { '?' }, 2);
                var path = raw[0].Split('/').Where(s => s != "").Select(Uri.UnescapeDataString).ToList();
                var query = raw.Length < 2 ? new string[0] : raw[1].Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries);
                var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (var pair in query.Select(q => q.Split(new[] { '=' }, 2)))
                    values[Uri.UnescapeDataString(pair[0])] = pair.Length < 2 ? "" : Uri.UnescapeDataString(pair[1]);

                if (string.Join("/", path) == ".well-known/openid-configuration")
                {
                    // The discovery reply holds only token_endpoint, always with an http scheme;
                    // an OpenID Connect discovery document also carries issuer, jwks_uri and other
                    // required members, which a client that checks them would miss here.
                    Reply(context, 200, "{\"token_endpoint\":\"http://" + request.Url.Authority + "/connect/token\"}");
                    return;
                }
                if (string.Join("/", path) == "connect/token")
                {
                    var form = body.Split('&').Select(p => p.Split(new[] { '=' }, 2)).Where(p => p.Length == 2)
                        .GroupBy(p => p[0]).ToDictionary(g => g.Key, g => WebUtility.UrlDecode(g.First()[1]));
                    // grant_type and scope are not read, and credentials are taken only from the
                    // form, not from an HTTP Basic header; a standard OAuth 2.0 token endpoint
                    // rejects a missing or unsupported grant_type. With no clientId configured,
                    // any request gets the token.
                    bool ok = clientId == null || (form.TryGetValue("client_id", out var id) && id == clientId
                        && form.TryGetValue("client_secret", out var s) && s == secret);
                    // Every grant returns the same token for the listener's whole life, and its
                    // expires_in of 3600 seconds is never enforced by the Authorization check
                    // below.
                    if (ok) Reply(context, 200, "{\"access_token\":\"" + token + "\",\"token_type\":\"Bearer\",\"expires_in\":3600}");
                    else Reply(context, 400, "{\"error\":\"invalid_client\"}");
                    return;
                }
                if (clientId != null && request.Headers["Authorization"] != "Bearer " + token)
                {
                    Reply(context, 401, "{\"error\":\"unauthorized\"}");
                    return;
                }

                int svc = path.FindIndex(s => s.EndsWith(".svc", StringComparison.OrdinalIgnoreCase));
                string op = svc >= 0 && svc + 1 < path.Count ? path[svc + 1] : "";
                if (op.Equals("Logo", StringComparison.OrdinalIgnoreCase))
                {
                    Reply(context, 200, logo, "image/png");
                    return;
                }
                if (!data.TryGetValue(op, out var entry))
                {
                    Reply(context, 404, "{\"error\":\"unknown operation " + op + "\"}");
                    return;
                }

                var segments = path.Skip(svc + 2).ToList();
                if (Segments.TryGetValue(op, out var names))
                    for (int i = 0; i < segments.Count && i < names.Length; i++)
                        values[names[i]] = segments[i] == "_" ? "" : segments[i].StartsWith("_") && values.ContainsKey(segments[i]) ? values[segments[i]] : segments[i];

                JToken posted = null;
                if (request.HttpMethod == "POST" && body.Trim() != "")
                {
                    posted = ParseLenient(body);
                    if (posted is JObject o)
                        foreach (var p in o.Properties().Where(p => p.Value is JValue v && v.Type != JTokenType.Null))
                            values[p.Name] = (string)p.Value;
                }

                var result = entry.DeepClone();
                var sent = (posted as JObject)?["data"];
                // A reply with an Article member carries the article posted under data, one row for each.
                if (Writes.Contains(op) && posted != null)
                {
                    if (result is JArray list && list.FirstOrDefault() is JObject first && first.ContainsKey("Article") && sent is JArray many)
                        result = new JArray(many.Select(a => { var row = first.DeepClone(); row["Article"] = a.DeepClone(); return row; }));
                    else if (result is JObject one && one.ContainsKey("Article") && sent is JObject)
                        one["Article"] = sent.DeepClone();
                    else
                        Overlay(result, sent ?? posted);
                }
                if (result is JArray rows)
                {
                    Filter(rows, "ProdPlace_Id", Places(values));
                    Filter(rows, "SubjectId", Ids(values.TryGetValue("settingids", out var settingIds) ? settingIds : null));
                }

                var now = DateTime.UtcNow;
                long ms = (long)(now - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
                var envelope = new JObject
                {
                    ["ResponseInfo"] = new JObject
                    {
                        ["RequestStartTime"] = "/Date(" + ms + ")/",
                        ["RequestEndTime"] = "/Date(" + (ms + 1) + ")/",
                        ["RequestTime"] = 1,
                        ["IsSuccess"] = true,
                        ["Message"] = "",
                        ["IsObsolete"] = false
                    },
                    ["Data"] = result,
                    ["RawData"] = null
                };
                // Newtonsoft writes "/Date(..)/" unescaped; DataContractJsonSerializer needs "\/Date(..)\/".
                string json = Regex.Replace(envelope.ToString(Formatting.None), "\"/Date\\(([-+0-9]+)\\)/\"", "\"\\/Date($1)\\/\"");
                Reply(context, 200, json);
            }
            catch (Exception ex)
            {
                try { Reply(context, 500, JsonConvert.SerializeObject(new { error = ex.Message })); } catch (Exception) { }
            }
        }

        // The place ids a request names: its prodplaceIds value, or the Prodplaces of a DataFilter text
        // ("Cross|Period=All&Prodplaces=1,2") in any value; null when it names none, "0" or "".
        static HashSet<string> Places(Dictionary<string, string> values)
        {
            values.TryGetValue("prodplaceIds", out var ids);
            if (string.IsNullOrEmpty(ids) || ids == "0")
            {
                var filter = values.Values.FirstOrDefault(v => v != null && v.StartsWith("cross|", StringComparison.OrdinalIgnoreCase)
                    && Regex.IsMatch(v, "(^|[|&])prodplaces=", RegexOptions.IgnoreCase));
                ids = filter == null ? null : Regex.Match(filter, "(?:^|[|&])prodplaces=([^&]*)", RegexOptions.IgnoreCase).Groups[1].Value;
            }
            return Ids(ids);
        }

        static HashSet<string> Ids(string ids)
        {
            if (string.IsNullOrEmpty(ids) || ids == "0") return null;
            return new HashSet<string>(ids.Split(',').Select(s => s.Trim()));
        }

        // Keeps the rows whose member is one of the ids asked; rows without the member stay.
        static void Filter(JArray rows, string member, HashSet<string> ids)
        {
            if (ids == null) return;
            foreach (var row in rows.Where(r => r is JObject o && o[member] != null && !ids.Contains((string)o[member])).ToList())
                row.Remove();
        }

        // Takes the posted values for the members of the same name; posted nulls keep the file's value.
        static void Overlay(JToken target, JToken posted)
        {
            if (target is JArray ta && posted is JArray pa)
            {
                for (int i = 0; i < ta.Count && i < pa.Count; i++) Overlay(ta[i], pa[i]);
            }
            else if (target is JObject to && posted is JObject po)
            {
                foreach (var p in po.Properties())
                    if (to[p.Name] != null && p.Value.Type != JTokenType.Null) to[p.Name] = p.Value.DeepClone();
            }
        }

        // Bodies are hand-built and not always escaped: on a parse failure, read flat "key":"value" pairs.
        static JToken ParseLenient(string body)
        {
            try
            {
                using (var reader = new JsonTextReader(new StringReader(body)) { DateParseHandling = DateParseHandling.None })
                    return JToken.Load(reader);
            }
            catch (JsonException)
            {
                var o = new JObject();
                foreach (Match m in Regex.Matches(body, "\"([^\"]+)\"\\s*:\\s*\"([^\"]*)\""))
                    o[m.Groups[1].Value] = m.Groups[2].Value;
                return o;
            }
        }

        static void Reply(HttpListenerContext context, int status, string json)
        {
            Reply(context, status, new UTF8Encoding(false).GetBytes(json), "application/json; charset=utf-8");
        }

        static void Reply(HttpListenerContext context, int status, byte[] bytes, string contentType)
        {
            var response = context.Response;
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.OutputStream.Close();
        }
    }
}

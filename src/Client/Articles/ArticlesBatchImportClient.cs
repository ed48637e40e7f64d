/*
 * Builds a JSON body by hand for a POST to /Article_SetMany that carries a list of articles and
 * the import options. The response is typed as a list of ArticleImportResultDTO. RequestBody is
 * rebuilt from the stored articles and options each time it is read. Each article goes through
 * ArticleToString, which calls the static helpers for escaped strings, string arrays, time spans
 * and per-station attribute objects. The options go through small writers that print null for
 * unset values. Numbers are written with the invariant culture, so the body does not depend on the
 * current culture.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Zendador.Client.Auth;
using ZENDADOR.Services.Articles;

namespace ZENDADOR.Client.Articles
{
    /// <summary>
    /// The generic argument is the type the reply to the posted batch is read into.
    /// </summary>
    public class ArticlesBatchImportClient : ZENDADORClientBase<List<ArticleImportResultDTO>>
    {
        /// <summary>
        /// Marks the call as a POST, so the batch goes in RequestBody; the endpoint URI has no
        /// placeholders.
        /// </summary>
        protected override bool IsPost
        { get { return true; } }

        protected override string UriTemplate
        {
            get { return "/Article_SetMany"; }
        }

        /// <summary>
        /// Held as passed and must not be null when RequestBody is read, because
        /// ArticleArrayToString calls Select on it and LINQ throws on a null source.
        /// </summary>
        private List<ArticleDetailedDTO> data;
        /// <summary>
        /// Never null after construction, because both constructors fall back to a default
        /// ArticleImportOptions. This lets the option writers read its members directly.
        /// </summary>
        private ArticleImportOptions options;

        protected override string RequestBody
        {
            get 
            { 
                // For example, with two articles and only UpdateSentOSConnectionsOnly set to true,
                // this gives
                // {"data":[{...},{...}],"options":{"ignoreOSAttributes":false,"exactFieldsToImportWhileUpdate":null,"allowDuplicates":null,"updateSentOSConnectionsOnly":true}}.
                // The options writer returns bare members, so the braces around them are added
                // here.
                var requestBody = "{\"data\":" + ArticleArrayToString(data) + ",\"options\":{"+ArticleImportOptionsToString(options)+"}}";

                // String values come escaped from FormatJsonString, line breaks included; a CRLF
                // pair left anywhere else is turned into the escaped sequence \r\n.
                return requestBody.Replace("\r\n","\\r\\n");

            }
        }

        /// <summary>
        /// A null or empty field list is sent as JSON null, not as []. Otherwise each enum member
        /// is written as its integer value, so members with values 3 and 7 give [3,7].
        /// </summary>
        private string ExactFieldsToImportWhileUpdateToString(ArticleImportOptions options)
        {
            if (options.ExactFieldsToImportWhileUpdate == null || options.ExactFieldsToImportWhileUpdate.Count == 0)
                return "null";

            return "["+String.Join(",",options.ExactFieldsToImportWhileUpdate.Select(x=>String.Format("{0}",((int)x))))+"]";
        }

        /// <summary>
        /// Writes the four option members in a fixed order without enclosing braces.
        /// IgnoreOSAttributes goes through ToString and ToLower, turning True or False into the
        /// JSON literals true or false. The other three members go through helpers that also handle
        /// unset values.
        /// </summary>
        private string ArticleImportOptionsToString(ArticleImportOptions options)
        {
           var ignoreOsAttributes = "\"ignoreOSAttributes\":"+options.IgnoreOSAttributes.ToString().ToLower();
           var exactFields        = "\"exactFieldsToImportWhileUpdate\":"+ExactFieldsToImportWhileUpdateToString(options);
           var allowduplicates    = "\"allowDuplicates\":"+AllowDuplicatesPropertyValueToString(options);
           var updateSentOsConnectionsOnly    = "\"updateSentOSConnectionsOnly\":"+UpdateSentOSConnectionsOnlyPropertyValueToString(options);

           return String.Join(",",new [] {ignoreOsAttributes,exactFields, allowduplicates, updateSentOsConnectionsOnly});
        }

        /// <summary>
        /// Gives null when options is null or the value is unset, and true or false otherwise.
        /// </summary>
        private string UpdateSentOSConnectionsOnlyPropertyValueToString(ArticleImportOptions options)
        {
            if (options == null) return "null";
            if (!options.UpdateSentOSConnectionsOnly.HasValue) return "null";
            return GetJsonBoolValue(options.UpdateSentOSConnectionsOnly.Value);

        }

        /// <summary>
        /// Uses the same mapping as the UpdateSentOSConnectionsOnly writer: null options or an
        /// unset AllowDuplicates give null, otherwise true or false.
        /// </summary>
        private string AllowDuplicatesPropertyValueToString(ArticleImportOptions options)
        {
            if (options == null) return "null";
            if (!options.AllowDuplicates.HasValue) return "null";
            return GetJsonBoolValue(options.AllowDuplicates.Value);
        }

        private string GetJsonBoolValue(bool value)
        {
            return value ? "true" : "false";
        }

        /// <summary>
        /// Joins the article objects with commas and only then replaces every tab in the joined
        /// text with a space, before adding the brackets. An empty list gives [].
        /// </summary>
        private string ArticleArrayToString(List<ArticleDetailedDTO> articles)
        {
            return "["+String.Join(",",articles.Select(x => ArticleToString(x)))
                        .Replace("\t", " ")
                 +"]";
        }


        /// <summary>
        /// Writes every field in a fixed order, so an absent value appears as null rather than
        /// being left out. Strings are null or quoted after FormatJsonString. Numbers use the
        /// invariant culture, so 2.5 is never written as 2,5. notActive is lowered from True or
        /// False. DistributionFactor has no null branch, CS becomes [] when null, and
        /// OSesAttributes always yields an array.
        /// </summary>
        internal static string ArticleToString(ArticleDetailedDTO article)
        {
            return "{"+
                          "\"Id\":"+article.Id.ToString()+
                          ",\"Number\":"+(article.Number == null ? "null" : "\""+FormatJsonString(article.Number)+ "\"") +
                          ",\"Description\":"+ (article.Description == null ? "null" : "\""+FormatJsonString(article.Description)+ "\"") +
                          ",\"ScrappedAmountUnitName\":"+ (article.ScrappedAmountUnitName == null ? "null" : "\""+FormatJsonString(article.ScrappedAmountUnitName)+ "\"") +
                          ",\"Notes\":"+ (article.Notes == null ? "null" : "\""+FormatJsonString(article.Notes)+ "\"") +
                          ",\"Sort\":"+(article.Sort == null ? "null" : "\""+ FormatJsonString(article.Sort) +"\"") +
                          ",\"GoalCycleTime\":"+(article.GoalCycleTime != null ? SerializeTimeSpan(article.GoalCycleTime):"null")+
                          ",\"notActive\":"+(article.notActive.HasValue ? article.notActive.ToString().ToLower() : "null")+
                          ",\"ChangeoverTime\":"+(article.ChangeoverTime != null ? SerializeTimeSpan(article.ChangeoverTime):"null")+
                          ",\"CS\":"+ArrayToString(article.CS)+
                          ",\"AmountPerPulseStart\":"+(article.AmountPerPulseStart.HasValue ? article.AmountPerPulseStart.Value.ToString(CultureInfo.InvariantCulture) : "null")+
                          ",\"AmountPerPulseEnd\":"+(article.AmountPerPulseEnd.HasValue ? article.AmountPerPulseEnd.Value.ToString(CultureInfo.InvariantCulture) : "null")+
                          ",\"ScrappedAmountPerPulse\":"+(article.ScrappedAmountPerPulse.HasValue ? article.ScrappedAmountPerPulse.Value.ToString(CultureInfo.InvariantCulture) : "null")+
                          ",\"NumberOfPersons\":"+(article.NumberOfPersons.HasValue ? article.NumberOfPersons.Value.ToString(CultureInfo.InvariantCulture) : "null")+
                          ",\"MaterialCostPerUnit\":"+(article.MaterialCostPerUnit.HasValue ? article.MaterialCostPerUnit.Value.ToString(CultureInfo.InvariantCulture) : "null")+
                          ",\"DistributionFactor\":"+article.DistributionFactor.ToString(CultureInfo.InvariantCulture)+
                          ",\"OSesAttributes\":"+SerializeOSesAttributes(article)
                      +"}";
        }

        /// <summary>
        /// Yields [] for a null article, a null list or an empty list. Otherwise each entry is
        /// written by SerializeOSAttributes inside one pair of brackets.
        /// </summary>
        protected static string SerializeOSesAttributes(ArticleDetailedDTO article)
        {
            if (!(article != null && article.OSesAttributes != null) || article.OSesAttributes.Count == 0) return "[]";

            return string.Format("[{0}]",String.Join(",",article.OSesAttributes.Select(x => SerializeOSAttributes(x))));
        }

        /// <summary>
        /// Strings and numbers follow the same rules as in ArticleToString, but here
        /// DistributionFactor may be null. CS is bracketed around StringArrayToJson, so a null or
        /// empty array gives [] and ["a",null] stays as it is. Document is always sent as null.
        /// </summary>
        protected static string SerializeOSAttributes(ArticleOperatorStationAttributesDTO attributes)
        {
            return "{\"Article_Id\":"+attributes.Article_Id.ToString()+
                      ",\"OperatorStation_Id\":"+attributes.OperatorStation_Id.ToString()+
                      ",\"OperatorStationName\":"+(attributes.OperatorStationName == null ? "null" : "\"" + FormatJsonString(attributes.OperatorStationName) + "\"")+
                      ",\"Notes\":"+ (attributes.Notes == null ? "null" : "\"" + FormatJsonString(attributes.Notes) + "\"")+
                      ",\"GoalCycleTime\":"+(attributes.GoalCycleTime != null ? SerializeTimeSpan(attributes.GoalCycleTime):"null")+
                      ",\"ChangeoverTime\":"+(attributes.ChangeoverTime != null ? SerializeTimeSpan(attributes.ChangeoverTime):"null")+
                      ",\"NumberOfPersons\":"+(attributes.NumberOfPersons.HasValue ? attributes.NumberOfPersons.Value.ToString(CultureInfo.InvariantCulture) : "null")+
                      ",\"AmountPerPulseStart\":"+(attributes.AmountPerPulseStart.HasValue ? attributes.AmountPerPulseStart.Value.ToString(CultureInfo.InvariantCulture) : "null")+
                      ",\"AmountPerPulseEnd\":"+(attributes.AmountPerPulseEnd.HasValue ? attributes.AmountPerPulseEnd.Value.ToString(CultureInfo.InvariantCulture) : "null")+
                      ",\"ScrappedAmountPerPulse\":"+(attributes.ScrappedAmountPerPulse.HasValue ? attributes.ScrappedAmountPerPulse.Value.ToString(CultureInfo.InvariantCulture) : "null")+
                      ",\"ScrappedAmountUnitName\":"+(attributes.ScrappedAmountUnitName == null ? "null" : "\"" + FormatJsonString(attributes.ScrappedAmountUnitName) + "\"")+
                      ",\"MaterialCostPerUnit\":"+(attributes.MaterialCostPerUnit.HasValue ? attributes.MaterialCostPerUnit.Value.ToString(CultureInfo.InvariantCulture) : "null")+
                      ",\"DistributionFactor\":"+(attributes.DistributionFactor.HasValue ? attributes.DistributionFactor.Value.ToString(CultureInfo.InvariantCulture) : "null")+
                      ",\"CS\":["+StringArrayToJson(attributes.CS)+"]"+
                      ",\"Document\":null}";
        }

        /// <summary>
        /// Sends a time span as an object with one Milliseconds member, so a value of 1500 gives
        /// {"Milliseconds":1500}. Callers check for null first, because ts is dereferenced here.
        /// </summary>
        protected static string SerializeTimeSpan(Abstract.Entities.TimeSpan ts)
        {
            return "{\"Milliseconds\":"+ts.Milliseconds.ToString(CultureInfo.InvariantCulture)+"}";
        }

        /// <summary>
        /// Returns the comma-joined elements without brackets, so the caller adds them. A null or
        /// empty array gives an empty string, and a null element becomes the literal null.
        /// </summary>
        private static string StringArrayToJson(string[] a)
        {
            if (a == null || a.Length == 0) return "";

            return String.Join(",", a.Select(x => x == null ? "null" : "\"" + FormatJsonString(x) + "\""));
        }

        /// <summary>
        /// Unlike StringArrayToJson, this adds the brackets itself; a null array and an empty array
        /// both give [].
        /// </summary>
        protected static string ArrayToString(string[] arr)
        {
            if (arr == null) return "[]";

            return "["+String.Join(",",  arr.Select(x => x == null ? "null" : "\"" + FormatJsonString(x) + "\""))+"]";
        }

        /// <summary>
        /// Converts to total seconds, so one and a half minutes gives 90.0; no value gives null.
        /// </summary>
        protected static double? TimeSpanToDoubleOrNull(TimeSpan? time)
        {
            if (time.HasValue)
                return time.Value.TotalSeconds;
            return null;
        }

        /// <summary>
        /// Maps true to 1 and false to 0, and keeps null as null.
        /// </summary>
        protected static int? BoolToIntOrNull(bool? b)
        {
            if (b.HasValue)
                return b.Value ? 1 : 0;
            return null;
        }

        /// <summary>
        /// Returns null for an index at or past the end, such as index 2 on a two-element array. A
        /// negative index still throws, and items must not be null.
        /// </summary>
        protected static string Get(string[] items, int index)
        {
            if (index >= items.Length) return null;
            return items[index];
        }


        /// <summary>
        /// Uses default import options, so the body always carries an options object.
        /// </summary>
        public ArticlesBatchImportClient(string baseUrl, List<ArticleDetailedDTO> data, IAuth auth = null)
            : base(baseUrl, auth)
        {
            this.data = data;
            this.options = new ArticleImportOptions();
        }
        public ArticlesBatchImportClient(string baseUrl, List<ArticleDetailedDTO> data, ArticleImportOptions options, IAuth auth = null)
            : base(baseUrl, auth)
        {
            this.data = data;
            // A null options argument is replaced by defaults, which keeps the options field from
            // ever being null.
            if (options!=null)
                this.options = options;
            else
                this.options = new ArticleImportOptions();
        }

        /// <summary>
        /// Backslashes are doubled before quotes are escaped. Reversing the order would double the
        /// backslash added for each quote. Example: a"b\ -&gt; a\"b\\. Control characters other than
        /// the tab, which the callers turn into a space, become \u escapes. Null and empty strings
        /// are returned unchanged.
        /// </summary>
        private static string FormatJsonString(string line)
        {
            if (!string.IsNullOrEmpty(line))
            {
                return System.Text.RegularExpressions.Regex.Replace(line.Replace("\\", "\\\\").Replace("\"", "\\\""),
                    "[\u0000-\u0008\u000A-\u001F]", c => "\\u" + ((int)c.Value[0]).ToString("x4"));
            }

            return line;
        }
    }
}

/*
 * Sends an article reconnect request as a POST to "/Article_Reconnect" with authorization switched
 * off, and builds the JSON body by hand from the ArticleReconnectDTO held in data. Each of the
 * three constructors fills that field in its own way: from an article id and a list of attribute
 * records, from two operator station ids with ArticleId 0, or from a finished DTO. RequestBody
 * writes the article id and then each attribute record, which ReconnectInfoToJson serializes field
 * by field. Strings are quoted through JsonConvert.ToString, numbers are printed with the
 * invariant culture, and missing values become JSON null.
 */
namespace ZENDADOR.Client.Articles
{
    using ZENDADOR.Services.Articles;
    using System.Collections.Generic;
    using System.Linq;
    using ZENDADOR.Abstract.Entities;
    using System.Globalization;
    using Zendador.Client.Auth;
    using Newtonsoft.Json;

    public class ArticleReconnectClient : ZENDADORClientBase<ArticleReconnectDTO>
    {
        /// <summary>
        /// Set once by a constructor and read again on every access to RequestBody, so the body
        /// reflects the DTO as it stands at that moment.
        /// </summary>
        private ArticleReconnectDTO data;

        protected override bool IsPost { get { return true; } }

        protected override string UriTemplate { get { return "/Article_Reconnect"; } }

        protected override bool RequresAuthorization { get { return false; } }

        protected override string RequestBody 
        { 
            get 
            {
                // data must be non-null here, because ArticleId is read before any check. For
                // example, ArticleId 5 with no attributes gives
                // {"data":{"ArticleId":5,"Attributes":[]}}.
                return "{\"data\":{\"ArticleId\":" + data.ArticleId.ToString() + ",\"Attributes\":[" + ReconnectInfosToJson() + "]}}";
            } 
        }

        private string ReconnectInfosToJson()
        {
            // The empty string leaves nothing between the brackets that RequestBody writes, which
            // yields an empty JSON array.
            if (data == null || data.Attributes == null || data.Attributes.Count == 0) return string.Empty;
                
            // Records are joined by commas in list order, so the array keeps the order of the
            // list.
            return string.Join(",", data.Attributes.Select(x => ReconnectInfoToJson(x)));
        }
       
        private string ReconnectInfoToJson(ArticleOperatorStationAttributesDTO attributes)
        {
            // Fields are written in a fixed order. Nullable numbers use the invariant culture, so
            // 1.5 stays "1.5" and never becomes "1,5" under a comma-decimal culture. Notes and
            // ScrappedAmountUnitName are quoted strings or null, CS becomes a nested array, and
            // Document is always null.
            return "{\"Article_Id\":" + attributes.Article_Id.ToString() + 
                ",\"OperatorStation_Id\":" + attributes.OperatorStation_Id.ToString() +
                 ",\"Notes\":" + (attributes.Notes == null ? "null" : JsonString(attributes.Notes)) +
                 ",\"GoalCycleTime\":" + (attributes.GoalCycleTime != null ? SerializeTimeSpan(attributes.GoalCycleTime) : "null") +
                 ",\"ChangeoverTime\":" + (attributes.ChangeoverTime != null ? SerializeTimeSpan(attributes.ChangeoverTime) : "null") +
                 ",\"NumberOfPersons\":" + (attributes.NumberOfPersons.HasValue ? attributes.NumberOfPersons.Value.ToString(CultureInfo.InvariantCulture) : "null") +
                 ",\"AmountPerPulseStart\":" + (attributes.AmountPerPulseStart.HasValue ? attributes.AmountPerPulseStart.Value.ToString(CultureInfo.InvariantCulture) : "null") +
                 ",\"AmountPerPulseEnd\":" + (attributes.AmountPerPulseEnd.HasValue ? attributes.AmountPerPulseEnd.Value.ToString(CultureInfo.InvariantCulture) : "null") +
                 ",\"ScrappedAmountPerPulse\":" + (attributes.ScrappedAmountPerPulse.HasValue ? attributes.ScrappedAmountPerPulse.Value.ToString(CultureInfo.InvariantCulture) : "null") +
                 ",\"ScrappedAmountUnitName\":" + (attributes.ScrappedAmountUnitName == null ? "null" : JsonString(attributes.ScrappedAmountUnitName)) +
                 ",\"MaterialCostPerUnit\":" + (attributes.MaterialCostPerUnit.HasValue ? attributes.MaterialCostPerUnit.Value.ToString(CultureInfo.InvariantCulture) : "null") +
                 ",\"CS\":[" + StringArrayToJson(attributes.CS) + "]" +
                 ",\"Document\":null}";
        }

        protected static string SerializeTimeSpan(TimeSpan ts)
        {
            return "{\"Milliseconds\":" + ts.Milliseconds.ToString(CultureInfo.InvariantCulture) + "}";
        }

        private string StringArrayToJson(string[] a)
        {
            // Null and empty arrays both give an empty string, so the caller writes "[]". Null
            // elements inside an array become JSON null.
            if (a == null || a.Length == 0) return "";
            return string.Join(",", a.Select(x => x == null ? "null" : JsonString(x)));
        }

        private static string JsonString(string value)
        {
            // JsonConvert.ToString adds the surrounding double quotes and escapes quotes,
            // backslashes and control characters, so a"b becomes "a\"b".
            return JsonConvert.ToString(value);
        }

        public ArticleReconnectClient(string baseUrl, int article_Id, IList<ArticleOperatorStationAttributesDTO> osesAttributes, IAuth auth = null) : base(baseUrl, auth)
        {
            // ToList copies the list, so later adds or removes on the caller's list do not reach
            // the body, but the record objects are shared. A null osesAttributes throws here.
            data = new ArticleReconnectDTO() { ArticleId = article_Id, Attributes = osesAttributes.ToList() }; 
        }

        public ArticleReconnectClient(string baseUrl, int oldOS_Id, int newOS_Id, IAuth auth = null) : base(baseUrl, auth)
        {
            // ArticleId is 0 and there are two records that carry only an operator station id, the
            // old one first and the new one second. Every other record member keeps its default.
            data = new ArticleReconnectDTO()
            {
                ArticleId = 0,
                Attributes = new List<ArticleOperatorStationAttributesDTO>() {
                                new ArticleOperatorStationAttributesDTO() {OperatorStation_Id = oldOS_Id},
                                new ArticleOperatorStationAttributesDTO() {OperatorStation_Id = newOS_Id} }
            };
        }

        public ArticleReconnectClient(string baseUrl, ArticleReconnectDTO data, IAuth auth = null) : base(baseUrl, auth)
        {
            // The DTO is stored as given, without a copy or a null check, so later changes to it
            // show up in the body.
            this.data = data;
        }
    }
}

/*
 * Fetches log-book note statuses from /LogBookNoteStatus_Get as JSON. The request can carry a
 * filter, a signature and a flag for notes that have no production place. The format and maxAge
 * route values are set in the constructor. The optional values are kept in fields and added to the
 * query string after the base entries when AddQueryStringParameters runs.
 */
using System.Collections.Generic;
using ZENDADOR.Services.Services.LogBookNote;
using Zendador.Client.Auth;

namespace ZENDADOR.Client.LogBookNote
{
    public class LogBookNoteStatusClient : ZENDADORClientBase<List<LogBookNoteStatus>>
    {
        private readonly DataFilter filter;
        private readonly string signature;
        /// <summary>
        /// Holds includeNotesNotConnectedToProdPlace, which defaults to true.
        /// </summary>
        private readonly bool showNotesWithoutPP;

        public LogBookNoteStatusClient(string baseUrl, int maxAge = 0, DataFilter filter = null, string signature = null,
            bool includeNotesNotConnectedToProdPlace = true, IAuth auth = null)
            : base(baseUrl, auth)
        {
            this.filter = filter;
            this.signature = signature;
            this.showNotesWithoutPP = includeNotesNotConnectedToProdPlace;
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }

        protected override string UriTemplate
        {
            get { return "/LogBookNoteStatus_Get/{format}/{maxAge}"; }
        }

        protected override void AddQueryStringParameters()
        {
            base.AddQueryStringParameters();
            AddFilterParameter();
            AddSignatureParameter();
            IncludeNotesNotConnectedToProdPlaceOption();
        }

        private void AddFilterParameter()
        {
            // A null filter leaves the filter key out of the query string entirely.
            if (filter != null)
            {
                QueryString.Add("filter", filter.ToString());
            }
        }

        private void AddSignatureParameter()
        {
            if (signature != null)
            {
                // As with the filter, a null signature adds no key.
                QueryString.Add("signature", signature);
            }
        }

        private void IncludeNotesNotConnectedToProdPlaceOption()
        {
            // Always sent, as 1 when notes without a production place are included and as 0
            // otherwise.
            QueryString.Add("includenotesnotconnectedtopp", showNotesWithoutPP ? "1" : "0");
        }
    }
}

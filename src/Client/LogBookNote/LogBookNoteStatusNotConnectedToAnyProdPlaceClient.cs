/*
 * Narrows the status query to notes with no production place by passing "-1" in the new
 * DataFilter. It keeps the caller's period, or a null period when no filter is given.
 */
using Zendador.Client.Auth;

namespace ZENDADOR.Client.LogBookNote
{
    public class LogBookNoteStatusNotConnectedToAnyProdPlaceClient : LogBookNoteStatusClient
    {
        public LogBookNoteStatusNotConnectedToAnyProdPlaceClient(string baseUrl, DataFilter filter = null, string signature = null, int maxAge = 0, IAuth auth = null)
            : base(baseUrl, maxAge, new DataFilter(filter == null ? null : filter.Period, "-1"), signature, true, auth)
        {
        }
    }
}

/*
 * Requests settings as a list of SettingDTO. The public constructor forwards to a private one that
 * fills format and maxAge, and then keeps the optional settingIds. AddQueryStringParameters adds
 * those ids as a settingids query value only when there is at least one.
 */
using ZENDADOR.Services.Services.Settings;
using Zendador.Client.Auth;
using System.Collections.Generic;

namespace ZENDADOR.Client
{
    public class SettingsClient : ZENDADORClientBase<List<SettingDTO>>
    {
        readonly IEnumerable<int> settingIds = null;
        /// <summary>
        /// Private, so every caller goes through the public overload, which always sets settingIds
        /// afterwards.
        /// </summary>
        private SettingsClient(string baseUrl, int maxAge = 0, IAuth auth = null) :
            base(baseUrl, auth)
        {
            Parameters.Add("format", "JSON");
            Parameters.Add("maxAge", maxAge.ToString());
        }

        public SettingsClient(string baseUrl, IEnumerable<int> settingIds = null, int maxAge = 0, IAuth auth = null) :
            this(baseUrl, maxAge, auth)
        {
            this.settingIds = settingIds;
        }

        protected override string UriTemplate
        {
            get
            {
                return "/Settings_Get/{format}/{maxAge}";
            }
        }

        protected override void AddQueryStringParameters()
        {
            base.AddQueryStringParameters();
            // A null or empty sequence adds nothing. The sequence is enumerated twice, once to
            // count it and once to join it, so {3, 5} gives settingids=3,5.
            if (settingIds != null && new List<int>(settingIds).Count>0)
            {
                QueryString.Add("settingids", string.Join(",", new List<int>(settingIds)));
            }
        }
    }
}

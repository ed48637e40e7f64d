/*
 * Reads one setting as text; GetValue returns the record's Value unchanged, and a null Value stays
 * null.
 */
using ZENDADOR.Services.Services.Settings;

namespace ZENDADOR.Client.Settings
{
	public class TextSettingClient : SettingClient<string>
	{
		public TextSettingClient(string baseUrl, int settingId, int maxAge = 0) : base(baseUrl, settingId, maxAge) { }

		protected override string SettingType => "Text";

		protected override string GetValue(SettingDTO setting)
		{
			return setting.Value;
		}
	}
}

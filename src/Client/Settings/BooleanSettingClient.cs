/*
 * Reads one setting as a bool: SettingClient<bool>.Get passes the single fetched SettingDTO to
 * GetValue.
 */
using ZENDADOR.Services.Services.Settings;

namespace ZENDADOR.Client.Settings
{
	public class BooleanSettingClient : SettingClient<bool>
	{
		public BooleanSettingClient(string baseUrl, int settingId, int maxAge = 0) : base(baseUrl, settingId, maxAge) { }

		protected override string SettingType => "Boolean";

		protected override bool GetValue(SettingDTO setting)
		{
			// The comparison is case-sensitive: only "true" yields true, while "True", "1" or a
			// null Value yield false.
			return setting.Value == "true";
		}
	}
}

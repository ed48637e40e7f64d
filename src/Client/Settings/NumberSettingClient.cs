using System;
using ZENDADOR.Services.Services.Settings;

namespace ZENDADOR.Client.Settings
{
	public class NumberSettingClient : SettingClient<float>
	{
		public NumberSettingClient(string baseUrl, int settingId, int maxAge = 0) : base(baseUrl, settingId, maxAge) { }

		protected override string SettingType => "Number";

		protected override float GetValue(SettingDTO setting)
		{
			float value;
			// Parsed with the current culture's number format.
			if (!float.TryParse(setting.Value, out value))
				throw new InvalidCastException(string.Format("Can't convert {0} to float", setting.Value));
			return value;
		}
	}
}

/*
 * Reads one setting as a float. A Value that fails to parse throws InvalidCastException, and
 * SettingClient.Get turns that into a response carrying the message.
 */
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
			// NumberStyles.Float allows surrounding spaces, a sign, a decimal point and an
			// exponent but no thousands separator, so "1e3" gives 1000 and "1,000" throws.
			float value;
			// Parsed with the invariant number format, so "7.5" reads the same in every culture.
			if (!float.TryParse(setting.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value))
				throw new InvalidCastException(string.Format("Can't convert {0} to float", setting.Value));
			return value;
		}
	}
}

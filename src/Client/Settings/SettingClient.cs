/*
 * Fetches one setting by id through SettingsClient and turns its record into a typed value with
 * the subclass's GetValue. Get screens the reply in order: a missing reply or info, a failed call,
 * no records and several records each give null data, and only a lone record is converted. A
 * conversion error comes back as a response carrying the error message rather than as an
 * exception.
 */
using System;
using System.Collections.Generic;
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.Settings;

namespace ZENDADOR.Client.Settings
{
	public abstract class SettingClient<T> : ZENDADORClientBase<T>
	{
		private readonly string baseUrl;
		private readonly int settingId;
		private readonly int maxAge;

		/// <summary>
		/// Keeps only what Get needs to build its SettingsClient; nothing is added to Parameters.
		/// </summary>
		public SettingClient(string baseUrl, int settingId, int maxAge = 0)
		{
			this.baseUrl = baseUrl;
			this.settingId = settingId;
			this.maxAge = maxAge;
		}

		public override ServiceResponse<T> Get()
		{
			var start = DateTime.Now;

			var response = new SettingsClient(baseUrl, new List<int> {settingId}, maxAge, null).Get();
			// With no reply or no ResponseInfo there is nothing to pass on, so a new info is built
			// and timed from start.
			if (response == null || response.ResponseInfo == null)
				return new ServiceResponse<T>(null, new ResponseInfo
				{
					IsSuccess = false,
					IsObsolete = false,
					Message = "Empty response",
					RequestStartTime = start,
					RequestEndTime = DateTime.Now,
					RequestTime = (long) (DateTime.Now - start).TotalMilliseconds
				});
			if (!response.ResponseInfo.IsSuccess)
				return new ServiceResponse<T>(null, response.ResponseInfo);
			// Zero records keep the server's info unchanged, so a successful flag can come back
			// with null data.
			if (response.Data.Count == 0)
				return new ServiceResponse<T>(null, response.ResponseInfo);
			if (response.Data.Count > 1)
			{
				// The note is appended to the message on the server's own info object, which is
				// then returned.
				response.ResponseInfo.Message += ";Multiple values";
				return new ServiceResponse<T>(null, response.ResponseInfo);
			}
			try
			{
				return new ServiceResponse<T>(GetValue(response.Data[0]), response.ResponseInfo);
			}
			catch (InvalidCastException ex)
			{
				return new ServiceResponse<T>(null, new ResponseInfo(start, DateTime.Now, (long)(DateTime.Now - start).TotalMilliseconds, false, ex.Message, false));
			}			
		}

		/// <summary>
		/// Get fetches through SettingsClient, so this class builds no URI from a template; any
		/// read of this property throws NotSupportedException.
		/// </summary>
		protected override string UriTemplate => throw new NotSupportedException();

		protected abstract string SettingType { get; }

		/// <summary>
		/// May throw InvalidCastException; Get catches that and returns it as a response.
		/// </summary>
		protected abstract T GetValue(SettingDTO setting);
	}
}

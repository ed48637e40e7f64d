/*
 * Base for service clients that turn a template path and a set of named values into a request URL
 * or a JSON body. Subclasses supply UriTemplate, fill Parameters and may add query values through
 * AddQueryStringParameters, which the URL getter calls after rebuilding QueryString. RequestBody
 * reuses that QueryString, so the body reflects the most recent read of URL. Version data fetched
 * through ZENDADORVersionClient is cached in static fields shared by every instance and feeds the
 * logging properties. Other helpers resolve the service address, check user credentials and
 * convert UTC dates in responses to local time.
 */
using Zendador.Client.Auth;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization.Json;
using System.Security.Principal;
using System.Diagnostics;
using RequestOptions = ZENDADOR.Client.RequestOptions;
using System;
using System.Text;
using ZENDADOR.Services.Services.User;
using ZENDADOR.Services.Services.Version;
using ZENDADOR.Client.Interfaces;
using ZENDADOR.Abstract;

namespace ZENDADOR.Client {
	// ------------------------------------------------------------
	public abstract class ZENDADORClient {
		protected static string AppIdentityServer;
		protected static ICredentials AppCredentials;
		protected internal static ITokenStorage AppTokenStorage;

		protected readonly ILogger Logger;

		protected const int UrlMaxLength = 1090;
		private string url;
		protected string BaseUrl;
		protected Dictionary<string, string> Parameters;
		protected string ServiceResponseRaw;
		protected abstract string UriTemplate { get; }

		/// <summary>
		/// Shared by all instances. It is filled by the first successful version call and read by
		/// the version getters, the *Safe log properties and GetServiceVersionByName.
		/// </summary>
		private static ZENDADORVersionDTO ZENDADORVersionResponse;

		private static ModuleVersion dbVersion;
		private static ModuleVersion zendadorVersion;

		// -------------------------
		static ZENDADORClient() {
			// Both caches start as default ModuleVersion values, which IsInitialized treats as not
			// yet fetched.
			dbVersion = new ModuleVersion();
			zendadorVersion = new ModuleVersion();
		}

		// -------------------------
		protected ZENDADORClient(string baseUrl) {
			Logger = new Logger();
			Parameters = new Dictionary<string, string>();
			Options = new RequestOptions();

			// If the address is invalid, the error is logged and BaseUrl stays null.
			this.ResolveBaseUrl(baseUrl);
		}

		// -------------------------
		protected ZENDADORClient() {
			// Only Options is created here, so Logger, Parameters and BaseUrl remain null.
			Options = new RequestOptions();
		}

		#region Log Properties
		protected ModuleVersion DBVersionSafe => ZENDADORVersionResponse == null ? new ModuleVersion() : ZENDADORVersionResponse.DBVersion;
		protected ModuleVersion ZENDADORVersionSafe => ZENDADORVersionResponse == null ? new ModuleVersion() : ZENDADORVersionResponse.CurrentVersion;

		/// <summary>
		/// Parameters is null after the parameterless constructor; in that case the catch returns
		/// an empty list, so collecting log data does not throw.
		/// </summary>
		protected List<KeyValuePair<string, string>> ParametersSafe {
			get {
				try {
					return Parameters.ToList();
				} catch (Exception) {
					return new List<KeyValuePair<string, string>>();
				}
			}
		}

		protected Guid ServiceVersionSafe {
			get {
				try {
					return GetServiceVersionByName();
				} catch (Exception) {
					return Guid.Empty;
				}
			}
		}

		/// <summary>
		/// Compares the full runtime type name, so only that exact class counts and its subclasses
		/// do not.
		/// </summary>
		protected bool IsVersionService => GetType().ToString() == "ZENDADOR.Client.ZENDADORVersionClient";

		protected string RequestBodySafe {
			get {
				try {
					return RequestBody;
				} catch (Exception ex) {
					return ex.Message;
				}
			}
		}

		protected string SafeUrl {
			get {
				try {
					// Reading URL rebuilds QueryString as a side effect. If that throws, the log
					// gets the bare BaseUrl instead.
					return URL;
				} catch (Exception) {
					return BaseUrl;
				}
			}
		}

		protected string ConnectionInfoSafe => ZENDADORVersionResponse == null
					? null
					: $"Name: {ZENDADORVersionResponse.ConnectionStringName}, ConnectionString: {ZENDADORVersionResponse.ConnectionString}, DBName: {ZENDADORVersionResponse.DBName}";

		#endregion
		protected DateTime ExecutionStartTime { get; set; }

		protected virtual bool IsPost => false;
		protected string Uri {
			get {
				var baseAddress = new Uri(BaseUrl);
				return new Uri(baseAddress, UriTemplate).AbsoluteUri;
			}
		}
		protected virtual bool RequresAuthorization => false;

		protected virtual string PostUrl {
			get {
				// Takes the first path segment of the template, so
				// "/ArticleTeamStatistics_Get/{prodplaceIds}/..." gives
				// "ArticleTeamStatistics_Get". A template with no further slash is returned whole,
				// minus its first character.
				var url = UriTemplate.Substring(1);
				var indexOfHeadSlash = url.IndexOf('/');
				if(indexOfHeadSlash == -1) indexOfHeadSlash = url.Length;
				return url.Substring(0, indexOfHeadSlash);
			}
		}
		protected virtual bool LocalTime => true;

		protected string UserName { get; set; }
		protected string Password { get; set; }

		protected virtual string RequestBody {
			get {
				var parameters = new List<string>();
				foreach(var parameter in Parameters) {
					// Each parameter becomes a JSON string member, and the key lifeTime is sent as
					// maxAge.
					parameters.Add(string.Format("\"{0}\":{1}", parameter.Key == "lifeTime" ? "maxAge" : parameter.Key, Newtonsoft.Json.JsonConvert.ToString(parameter.Value)));
				}
				if(QueryString != null) {
					foreach(var qsKey in QueryString.Keys) {
						// Skips query entries named "_" plus a parameter key, compared
						// case-insensitively, because Substitute creates those for long values
						// that Parameters already holds. QueryString is null until URL has been
						// read.
						if(!Parameters.Keys.ToList().Exists(x => $"_{x.ToLower()}" == qsKey.ToString().ToLower())) {
							parameters.Add(string.Format(@"""{0}"":{1}", qsKey, Newtonsoft.Json.JsonConvert.ToString(QueryString[qsKey.ToString()])));
						}
					}
				}

				return "{" + string.Join(",", parameters) + "}";
			}
		}
		protected System.Collections.Specialized.NameValueCollection QueryString { get; set; }

		protected bool IsAuthorized => this.IsCheckingPassed();

		public RequestOptions Options { get; private set; }
		public string CultureName { get; set; }
		public DateTime Now { set { now = value; } }
		DateTime? now;
		public string URL {
			get {
				// Everything is rebuilt on each read, including a fresh QueryString, so
				// AddQueryStringParameters overrides run again every time.
				url = string.Format("{0}{1}", BaseUrl, UriTemplate);
				QueryString = new System.Collections.Specialized.NameValueCollection();
				url = Parameters.Aggregate(url, (current, parameter) => Substitute(current, parameter));
				string options = string.Empty;
				// Each set flag adds its token with a trailing comma, so ClearCache together with
				// IsTestMode gives opt=clearcache,test,.
				if(Options.ClearCache) options += "clearcache,";
				if(Options.IsTestMode) options += "test,";
				if(Options.UseImpMachineId) options += "impmachineid,";
				if(!string.IsNullOrEmpty(options)) QueryString.Add("opt", options);
				if(!string.IsNullOrEmpty(CultureName)) QueryString.Add("culture", CultureName);
				AddQueryStringParameters();
				// Sent in UTC with the invariant culture, so the value does not depend on the
				// local time zone or culture.
				if(now.HasValue) QueryString.Add("now", now.Value.ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
				QueryString.Add("cli", this.ClientSessionId);
				url = string.Format("{0}{1}", url, GetQueryString());
				return url;
			}
		}
		private string clientSessionId;

		protected virtual string ClientSessionId {
			get {
				// The first eight hex characters of a new Guid, created once per instance, so
				// every URL from one client carries the same cli value.
				return clientSessionId ?? (clientSessionId = Guid.NewGuid().ToString().Replace("-", "").Substring(0, 8));
			}
		}

		public ModuleVersion DBVersion {
			get {
				// Fetched lazily. GetDBVersion returns null when the version call fails.
				if (!IsInitialized(dbVersion))
					dbVersion = GetDBVersion();

				return dbVersion;
			}
		}

		public ModuleVersion ZENDADORVersion {
			get {
				if (!IsInitialized(zendadorVersion))
					zendadorVersion = GetZENDADORVersion();

				return zendadorVersion;
			}
		}

		public string ZENDADORClientVersionSafe {
			get {
				try {
					var executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
					// Reports the file version of the assembly that contains this code. Any
					// failure yields null.
					var fileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(executingAssembly.Location);
					return fileVersionInfo.FileVersion;
				} catch {
					return null;
				}
			}
		}

		// -------------------------
		protected virtual void AddQueryStringParameters() { }

		// -------------------------
		protected string GetDateString(DateTime value) {
			// Converts to UTC and then applies the sortable pattern yyyy-MM-ddTHH:mm:ss, which has
			// no offset.
			return value.ToUniversalTime().ToString("s");
		}

		// -------------------------
		private string GetQueryString() {
			if(QueryString == null || QueryString.Count == 0) return string.Empty;
			string query = "?";
			// Keys and values are appended as they are, and the final trailing & is cut off. For
			// example, fields=all and cli=abcd1234 give ?fields=all&cli=abcd1234.
			foreach(string key in QueryString) query += string.Format("{0}={1}&", key, QueryString[key]);
			return query.Substring(0, query.Length - 1);
		}

		// -------------------------
		protected string UTFConvert(byte[] utfBytes) {
			// Re-encodes the UTF-8 bytes as UTF-16 and then decodes them.
			var unicodeBytes = Encoding.Convert(Encoding.UTF8, Encoding.Unicode, utfBytes);
			return Encoding.Unicode.GetString(unicodeBytes);
		}

		protected void ChangeResponseDateTimesKindToLocal<T>(T x) {
			try {
				// A non-enumerable argument makes the cast throw. That exception, and any error
				// from a single item, is swallowed and ends the loop at that point.
				foreach(var o in (System.Collections.IEnumerable)x) {
					ChangeObjectDateTimesKindToLocal(o);
				}
			} catch {
			}
		}

		/// <summary>
		/// Only top-level DateTime and DateTime? properties are changed, and only when their Kind
		/// is Utc. Local and Unspecified values are left alone.
		/// </summary>
		private void ChangeObjectDateTimesKindToLocal(object t) {
			var properties = t.GetType().GetProperties();
			foreach(var property in properties) {
				if(property.PropertyType == typeof(DateTime)) {
					var value = property.GetValue(t, null);
					DateTime dateTime = (DateTime)value;
					if(dateTime.Kind == DateTimeKind.Utc) {
						dateTime = dateTime.ToLocalTime();
						property.SetValue(t, dateTime, null);
					}
				} else if(property.PropertyType == typeof(DateTime?)) {
					var value = property.GetValue(t, null);
					DateTime? dateTime = (DateTime?)value;
					if(dateTime.HasValue && dateTime.Value.Kind == DateTimeKind.Utc) {
						dateTime = dateTime.Value.ToLocalTime();
						property.SetValue(t, dateTime, null);
					}
				}
			}
		}

		private bool IsInitialized(ModuleVersion version) {
			// A value equal to a default ModuleVersion counts as not fetched, and the static
			// constructor starts both caches that way.
			return version != new ModuleVersion();
		}

		private ModuleVersion GetDBVersion() {
			// Answers from the shared cache when it can; otherwise one version call fills the
			// cache for all instances. A failed call returns null and leaves the cache empty, so a
			// later read tries again.
			if(ZENDADORVersionResponse != null)
				return ZENDADORVersionResponse.DBVersion;

			var versionClient = new ZENDADORVersionClient(this.BaseUrl);
			try {
				var versionServiceResponse = versionClient.Get();
				ZENDADORVersionResponse = versionServiceResponse.Data;
				return ZENDADORVersionResponse.DBVersion;
			} catch(Exception) {
				return null;
			}
		}

		private ModuleVersion GetZENDADORVersion() {
			if(ZENDADORVersionResponse != null)
				return ZENDADORVersionResponse.CurrentVersion;

			var versionClient = new ZENDADORVersionClient(this.BaseUrl);
			try {
				var versionServiceResponse = versionClient.Get();
				ZENDADORVersionResponse = versionServiceResponse.Data;
				return ZENDADORVersionResponse.CurrentVersion;
			} catch(Exception) {
				return null;
			}
		}

		protected bool IsCheckingPassed() {
			// Missing credentials return false without any call. Otherwise the result comes from
			// UserCheckClient, and a null or empty response also gives false.
			if(string.IsNullOrEmpty(this.UserName) || string.IsNullOrEmpty(this.Password))
				return false;

			var checkingClient = new UserCheckClient(this.BaseUrl, this.UserName, Password);
			var serviceResponse = checkingClient.Get();

			if(serviceResponse.Data == null)
				return false;

			var userCheckData = serviceResponse.Data.FirstOrDefault();
			if(userCheckData == null)
				return false;

			return userCheckData.CheckingPassed;
		}

		protected void ResolveBaseUrl(string baseUrl) {
			try {
				var uri = new Uri(baseUrl);
				// An address that already names a .svc file is kept as is. Otherwise
				// ZENDADORService.svc is resolved relative to it, which replaces the last path
				// segment unless the address ends with a slash.
				if(baseUrl.Contains(".svc"))
					this.BaseUrl = uri.AbsoluteUri;
				else
					this.BaseUrl = new Uri(uri, "ZENDADORService.svc").AbsoluteUri;
			} catch(Exception ex) {
				this.Logger.Error($"Stack trace:{Environment.NewLine}{ex.StackTrace}{Environment.NewLine}Message:{Environment.NewLine}{ex.Message}{Environment.NewLine}");
			}
		}

		protected string Substitute(string current, KeyValuePair<string, string> parameter) {
			string parValue = parameter.Value;
			// A value longer than Constants.URLParameterMaxLength moves to the query string under
			// "_" plus the key, with & escaped as %26, and the placeholder gets that name instead.
			// An empty value puts "_" into the path. QueryString must already exist, which the URL
			// getter ensures.
			if(parValue.Length > Constants.URLParameterMaxLength) {
				parValue = "_" + parameter.Key;
				QueryString.Add(parValue, parameter.Value.Replace("&", System.Uri.EscapeDataString("&")));
			}
			return current.Replace("{" + parameter.Key + "}", string.IsNullOrEmpty(parValue) ? "_" : parValue);
		}

		// -------------------------
		private Guid GetServiceVersionByName() {
			// Returns Guid.Empty when there is no cached version data, or when no entry in
			// Services matches the name case-insensitively.
			if(ZENDADORVersionResponse == null)
				return Guid.Empty;

			string serviceName = GetServiceName();
			foreach(var service in ZENDADORVersionResponse.Services) {
				if(string.Equals(service.Name, serviceName, StringComparison.InvariantCultureIgnoreCase))
					return service.ID;
			}

			return Guid.Empty;
		}

		private string GetServiceName() {
			try {
				if(string.IsNullOrEmpty(this.UriTemplate))
					return null;

				var separator = new char[] { '/' };
				// Trims slashes from both ends, then uses the text before the first remaining
				// slash as the service name.
				var serviceName = this.UriTemplate.Trim(separator);

				var indexOfHeadSlash = serviceName.IndexOf('/');
				if(indexOfHeadSlash == -1)
					return serviceName;

				return serviceName.Substring(0, indexOfHeadSlash);
			} catch {
				return null;
			}
		}
	}
}

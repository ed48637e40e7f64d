/*
 * Provides the shared request path for typed service clients. Get and Post skip the server when a
 * reference-data request has an empty id list, fetch an OAuth client-credentials token when none
 * is stored, then send the call through MakeGETRequest or MakePOSTRequest, which deserialize the
 * JSON reply into ServiceResponse<T>. Authentication comes either from a per-instance IAuth or
 * from application-wide settings made once through the static Authenticate overloads, and the auth
 * property chooses between them on every read. A stored token goes out as a Bearer header and is
 * cleared whenever a 401 is seen. Get and Post wrap failures in ZENDADORException with the request
 * context, while GetAsync reports results and errors through the GetCompleted event.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization.Json;
using System.Xml.Serialization;
using System.Web.Script.Serialization;
using System.Net.Http;
using System.Threading.Tasks;
using Zendador.Client.Auth;

using ZENDADOR.Abstract;
using ZENDADOR.Abstract.Entities;

namespace ZENDADOR.Client
{
	public abstract class ZENDADORClientBase<T> : ZENDADORClient, IASLClient
	{
		#region OCELOT
		/// <summary>
		/// Sets the application-wide identity server and credentials used by every instance built
		/// without its own IAuth; it also installs a fresh token storage, so any token stored
		/// before is dropped and the next request authenticates again.
		/// </summary>
		public static void Authenticate(string identityServer, Zendador.Client.Auth.ICredentials credentials)
		{
			ZENDADORClient.AppIdentityServer = identityServer;
			ZENDADORClient.AppCredentials = credentials;
			ZENDADORClient.AppTokenStorage = new ZENDADOR.Client.Auth.ZendadorClientTokenStorage();
		}

		/// <summary>
		/// Builds the credentials from an id and secret with the fixed third argument "api1"; like
		/// the other overload, it replaces the token storage and so drops any stored token.
		/// </summary>
		public static void Authenticate(string identityServer, string id, string secret)
		{
			ZENDADORClient.AppIdentityServer = identityServer;
			ZENDADORClient.AppTokenStorage = new ZENDADOR.Client.Auth.ZendadorClientTokenStorage();
			ZENDADORClient.AppCredentials = new ZENDADOR.Client.Auth.ZendadorClientCredentials(id, secret, "api1");
		}

		/// <summary>
		/// Per-instance authentication given to the constructor; when set, it takes precedence over
		/// the static application settings.
		/// </summary>
		private IAuth RequestAuth = null;
		/// <summary>
		/// Resolved on every read: the instance's own IAuth if given, otherwise a new
		/// ZendadorClientAuth built from the static settings and the shared AppTokenStorage,
		/// otherwise null. With null, requests go out without an Authorization header and
		/// authenticate returns at once.
		/// </summary>
		protected IAuth auth
		{
			get
			{
				if (RequestAuth != null)
				{
					return RequestAuth;
				}
				else if (ZENDADORClient.AppIdentityServer != null && ZENDADORClient.AppCredentials != null)
				{
					return new ZENDADOR.Client.Auth.ZendadorClientAuth(ZENDADORClient.AppIdentityServer, ZENDADORClient.AppCredentials, ZENDADORClient.AppTokenStorage);
				}
				else
					return null;
			}
		}

		protected ZENDADORClientBase(string baseUrl, Zendador.Client.Auth.IAuth auth) : base(baseUrl)
		{
			RequestAuth = auth;
		}

		protected ZENDADORClientBase(string baseUrl) : base(baseUrl)
	    {
		}
		#endregion
		/// <summary>
		/// On success args carries the typed response and the exception is null; on failure
		/// OnGetCompleted passes null args and the exception.
		/// </summary>
		public delegate void GetCompletedEventHandler(object sender, GetCompletedEventArgs<ServiceResponse<T>> e, Exception requestException);
		
		public event GetCompletedEventHandler GetCompleted;

		protected ZENDADORClientBase()
        {
        }

		#region Methods

		/// <summary>
		/// Sends the current request with the ClearCache option set, going straight to
		/// MakePOSTRequest or MakeGETRequest. The empty-id shortcut, token fetch, URL-length switch
		/// and ZENDADORException wrapping of Get and Post therefore do not apply.
		/// </summary>
		public ServiceResponse<T> ClearCache()
		{
			this.Options.ClearCache = true;
			ServiceResponse<T> sr = null;

			if (this.IsPost)
				sr = MakePOSTRequest();
			else
				sr = MakeGETRequest();

			// Reached only when the request returns; an exception leaves Options.ClearCache true
			// for later requests on this instance.
			this.Options.ClearCache = false;
			return sr;
		}

		/// <summary>
		/// method that gets type of T not considering System.Nullable
		/// used to check whether we make request to the place based entity or to another one
		/// </summary>
		protected Type GenericParameterType
		{
			get
			{
				Type type = typeof(T);

				// Only the first generic argument is inspected, at most two levels deep:
				// List<Place> gives Place, List<List<Place>> gives Place, Nullable<int> gives int,
				// and for Dictionary<K,V> only K is returned.
				if (type.IsGenericType) // is some Generic Type (like Nullable typeofs)
				{
					Type nullableType = type.GetGenericArguments()[0];
					if (nullableType.IsGenericType) //generic Nullable<List<T>> like scenario
					{
						return nullableType.GetGenericArguments()[0];
					}
					else
					{
						return type.GetGenericArguments()[0];//Nullable<int> like scenario
					}
				}
				else
				{
					return type; //plain entity like place (no Nullable or List scenario)
				}
			}
		}

		protected virtual bool IsProdPlaceBased
		{
			get
			{
				Type type = GenericParameterType;
				// IsSubclassOf is false for BaseDTO itself, so only derived types count; for T =
				// List<SomeDto> the element type is the one tested.
				return type.IsSubclassOf(typeof(BaseDTO));
			}
		}

		/// <summary>
		/// Decides whether Get and Post return EmptyResponse instead of calling the server when
		/// IsEmptyIdList is true; by default it follows IsProdPlaceBased.
		/// </summary>
		protected virtual bool ReturnEmptyResponseForEmptyIdList // we can override this value
		{
			get { return IsProdPlaceBased; }
		}

		protected virtual bool IsEmptyIdList
		{
			get
			{
				// True only when a "prodplaceIds" parameter exists and its value is null or empty;
				// a missing key means no list was given, and the request goes out normally.
				if (this.Parameters.ContainsKey("prodplaceIds")
					&& string.IsNullOrEmpty(this.Parameters["prodplaceIds"]))
				{
					return true;
				}
				return false;
			}
		}

		protected virtual ServiceResponse<T> EmptyResponse
		{
			get
			{
				// A new instance on each read with Data left null, so callers of Get and Post must
				// handle null Data when the id list is empty.
				return new ServiceResponse<T>()
				{
					ResponseInfo = new ResponseInfo(DateTime.Now, DateTime.Now, 0, true, "EmptyResponse", false)
					//Data is null
				};
			}
		}

		private void AllowTls()
		{
			System.Net.ServicePointManager.Expect100Continue = true;
			System.Net.ServicePointManager.DefaultConnectionLimit = 100;
			System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Ssl3 |
																System.Net.SecurityProtocolType.Tls |
																System.Net.SecurityProtocolType.Tls11 |
																System.Net.SecurityProtocolType.Tls12;                                        
		}

		protected virtual bool isAuthenticated()
		{
			// Only the presence of a non-empty stored token is checked, not its age; after a 401
			// clears the token to an empty string, this returns false again.
			return auth != null && auth.Storage != null && !string.IsNullOrEmpty(auth.Storage.AccessToken);
		}
		/// <summary>
		/// Reads the token endpoint from the identity server's discovery document, requests a
		/// client-credentials token there and stores it in auth.Storage. clientUrl appears only in
		/// the log lines, and nothing happens when auth is null.
		/// </summary>
		protected async virtual System.Threading.Tasks.Task authenticate(string clientUrl = "empty")
		{
			if (auth == null)
			{
				return;
			}
			System.Net.Http.HttpClient client = new System.Net.Http.HttpClient();
			try
			{
				Logger.Error("UTC: " + System.DateTime.UtcNow.ToLongTimeString() + " ZENDADORClientBase: Authenticating client ("+ clientUrl + ")");
				string TokenEndPoint = string.Empty;
				System.String accessToken = string.Empty;
				TokenEndPoint = GetTokenEndPoint(auth.IdentityServer, client);
				accessToken = GetToken(TokenEndPoint, auth, client);
				auth.Storage.Set(accessToken, accessToken);
				Logger.Error("UTC: " + System.DateTime.UtcNow.ToLongTimeString() + " ZENDADORClientBase: Client authenticated with new token (" + clientUrl + ")");
			}
			catch (Exception exc)
			{
				Logger.Error("UTC: " + System.DateTime.UtcNow.ToLongTimeString() + " ZENDADORClientBase: Error while authenticating client  (" + clientUrl + ")");
				throw exc;
			}
		}
		/// <summary>
		/// Posts a form-encoded client_credentials grant with the id, secret and scope from
		/// tokenAuth.Credentials and returns the access_token field of the JSON reply. The status
		/// code is not checked: an error reply without access_token fails at the key lookup, and
		/// that failure is logged and rethrown.
		/// </summary>
		private string GetToken(string tokenEndpoint, IAuth tokenAuth, HttpClient tokenClient)
		{
			try
			{
				// Values are URL-encoded, so an id, secret or scope may hold '&', '=' or '+'.
				System.String postBody = "grant_type=client_credentials&client_id=" + WebUtility.UrlEncode(tokenAuth.Credentials.Id) +
				"&client_secret=" + WebUtility.UrlEncode(tokenAuth.Credentials.Secret) + "&scope=" + WebUtility.UrlEncode(tokenAuth.Credentials.Scope);

				System.Net.Http.StringContent stringContent = new System.Net.Http.StringContent(postBody,
					System.Text.Encoding.UTF8, "application/x-www-form-urlencoded");
				// Added to the HttpClient created in authenticate, which has already been used for
				// the discovery request.
				tokenClient.DefaultRequestHeaders.Add("cache-control", "no-cache");

				// .Result blocks the calling thread until the reply arrives, so authenticate
				// finishes its work before returning its task.
				var response = tokenClient.PostAsync(tokenEndpoint, stringContent).Result;
				var content = response.Content.ReadAsStringAsync().Result;

				JavaScriptSerializer serializer = new JavaScriptSerializer();
				// JavaScriptSerializer turns a JSON object into a Dictionary<string, object>, so
				// the field is read by its key.
				dynamic tokenHashMap = serializer.Deserialize(content, typeof(object));

				return Convert.ToString(tokenHashMap["access_token"]);
			}
			catch (Exception exc)
			{
				this.Logger.Error("Failed to get Access Token. " + exc.ToString());
				throw exc;
			}
		}
		/// <summary>
		/// Fetches the OpenID Connect discovery document at identityUrl plus
		/// "/.well-known/openid-configuration" and returns its token_endpoint value; a trailing
		/// slash on identityUrl yields a double slash in the path.
		/// </summary>
		private string GetTokenEndPoint(string identityUrl, HttpClient client)
		{
			try
			{
				System.String discoveryUrlSuffix = "/.well-known/openid-configuration";
				var discoveryResponse = client.GetAsync(identityUrl + discoveryUrlSuffix).Result;
				// A non-success status throws here; the catch below logs that exception and
				// rethrows it, with the full discovery URL in the message.
				if (!discoveryResponse.IsSuccessStatusCode)
				{
					throw new Exception("Failed to get Discovery document from url " + identityUrl + discoveryUrlSuffix);
				}
				else
				{
					var content = discoveryResponse.Content.ReadAsStringAsync().Result;
					JavaScriptSerializer serializer = new JavaScriptSerializer();
					dynamic hashMap = serializer.Deserialize(content, typeof(object));

					return Convert.ToString(hashMap["token_endpoint"]);
				}
			}
			catch (Exception exc)
			{
				this.Logger.Error("Failed to get Token Endpoint " + exc.ToString());
				throw exc;
			}
		}
		// GET REQUEST
		public virtual ServiceResponse<T> Get(string cultureName)
		{
			// Stored on the instance before the request, so the culture also applies to later
			// calls that do not pass one.
			this.CultureName = cultureName;

			return Get();
		}

		/// <summary>
		/// React to sync call of client, incl. localisation and exception handling stuff
		/// </summary>
		/// <returns>
		/// Make request and return <see cref="ServiceResponse"/> to ZENDADOR.Client caller
		/// Use async version wherever its possible (=wherever you don't need immediate feedback/response)
		/// See:
		/// 2. Performance from <a href="https://msdn.microsoft.com/de-de/library/hh263575(v=vs.110).aspx">MSDN https://msdn.microsoft.com/de-de/library/hh263575(v=vs.110).aspx</a>
		/// 3. Asynchronous Programming with Async and Await https://msdn.microsoft.com/en-us/library/mt674882.aspx?f=255&MSPPError=-2147217396
		/// 4. https://medium.com/bynder-tech/c-why-you-should-never-use-httpclient-diablo-aec2e7e6358f#.i89t8wl1m
		/// </returns>
		public virtual ServiceResponse<T> Get()
		{
			// When the subclass opts in and the prodplaceIds parameter is empty, no request, token
			// fetch or timing takes place.
			if 
			(
				this.ReturnEmptyResponseForEmptyIdList && 
				this.IsEmptyIdList //No need to request from server - no place ids and we are requesting for reference data
			)
			{
				return EmptyResponse; //don't make request at all
			}

			ExecutionStartTime = DateTime.Now;//cannot be initialized where it is declared because property is not static			
			
			try
			{
				// A token is fetched only when none is stored and some auth is configured; the
				// request methods then read the stored token again for the Bearer header.
				if (!this.isAuthenticated()
					&& auth != null)
				{
							System.Threading.Tasks.Task task = this.authenticate(URL);
				}
				// Long URLs go through MakePOSTRequest, which sends RequestBody to BaseUrl/PostUrl
				// instead of requesting URL.
				if(IsPost || URL.Length >= UrlMaxLength)
					return MakePOSTRequest();
				else
					return MakeGETRequest();
			}
			catch (Exception exc)
			{
				// For version-service clients a failure yields null instead of an exception, so
				// callers must check for null.
				if(IsVersionService)
					return null;
				// The *Safe members are used for the report, and ExecutionDuration runs from
				// ExecutionStartTime to the moment the failure is caught.
				ZENDADORException ex = new ZENDADORException(exc)
				{
					URL = SafeUrl,
					Input = ParametersSafe,
					ServiceType = this.GetType(),
					ServiceResponseRaw = ServiceResponseRaw,
					CultureName = CultureName,
					Body = RequestBodySafe,

					DBVersion = DBVersionSafe,
					ZENDADORVersion = ZENDADORVersionSafe,
					ExecutionStartTime = this.ExecutionStartTime,
					ExecutionDuration = DateTime.Now - this.ExecutionStartTime,
					ZENDADORClientVersion = this.ZENDADORClientVersionSafe,
					ConnectionInfo = this.ConnectionInfoSafe,
					ServiceVersion = this.ServiceVersionSafe
				};
				string msg = String.Format(@"  URL = {2}{0}{1},
                    Input = {3},
                    ServiceType = {4},
                    ServiceResponseRaw ={5},
                    CultureName = {6},
                    Body = {7},
                    DBVersion = {8},
                    ZENDADORVersion = {9},
                    ExecutionStartTime = {10},
                    ExecutionDuration = {11}ms,
                    ZENDADORClientVersion = {12},
                    ConnectionInfo = {13},
                    ServiceVersion = {14}", "\t", Environment.NewLine, ex.URL, ex.Input, ex.ServiceType, ex.ServiceResponseRaw, ex.CultureName, ex.Body,
												ex.DBVersion, ex.ZENDADORVersion, ex.ExecutionStartTime, ex.ExecutionDuration.TotalMilliseconds, ex.ZENDADORClientVersion, ex.ConnectionInfo, ex.ServiceVersion);

				// What gets logged is ZENDADORException.ToString, which prints these fields with
				// "-" for empty ones.
				this.Logger.Error(ex.ToString());
				throw ex;
			}
			
		}


		// POST REQUEST
		public virtual ServiceResponse<T> Post()
		{
			// Follows Get, but always sends a POST, whatever the URL length or IsPost.
			if
			(
				this.ReturnEmptyResponseForEmptyIdList &&
				this.IsEmptyIdList //No need to request from server - no place ids and we are requesting for reference data
			)
			{
				return EmptyResponse; //don't make request at all
			}

			ExecutionStartTime = DateTime.Now;//cannot be initialized where it is declared because property is not static			

			try
			{
				// authenticate returns at once when auth is null, so no separate null check is
				// needed here.
				if (!this.isAuthenticated())
				{
					System.Threading.Tasks.Task task = this.authenticate(URL);
				}
				return MakePOSTRequest();
			}
			catch (Exception exc)
			{
				if (IsVersionService)
					return null;
				// The reported URL is BaseUrl/PostUrl, the target MakePOSTRequest actually sends
				// the body to, not URL.
				ZENDADORException ex = new ZENDADORException(exc)
				{
					URL = String.Format("{0}/{1}", BaseUrl, PostUrl),
					Input = ParametersSafe,
					ServiceType = this.GetType(),
					ServiceResponseRaw = ServiceResponseRaw,
					CultureName = CultureName,
					Body = RequestBodySafe,

					DBVersion = DBVersionSafe,
					ZENDADORVersion = ZENDADORVersionSafe,
					ExecutionStartTime = this.ExecutionStartTime,
					ExecutionDuration = DateTime.Now - this.ExecutionStartTime,
					ZENDADORClientVersion = this.ZENDADORClientVersionSafe,
					ConnectionInfo = this.ConnectionInfoSafe,
					ServiceVersion = this.ServiceVersionSafe
				};
				// {2}{0}{1} places the URL, then a tab and a line break. With URL "base/items",
				// the first line ends in "base/items" plus a tab, and the comma starts the next
				// line.
				string msg = string.Format(@"  URL = {2}{0}{1},
                    Input = {3},
                    ServiceType = {4},
                    ServiceResponseRaw ={5},
                    CultureName = {6},
                    Body = {7},
                    DBVersion = {8},
                    ZENDADORVersion = {9},
                    ExecutionStartTime = {10},
                    ExecutionDuration = {11}ms,
                    ZENDADORClientVersion = {12},
                    ConnectionInfo = {13},
                    ServiceVersion = {14}", "\t", Environment.NewLine, ex.URL, ex.Input, ex.ServiceType, ex.ServiceResponseRaw, ex.CultureName, ex.Body,
											ex.DBVersion, ex.ZENDADORVersion, ex.ExecutionStartTime, ex.ExecutionDuration.TotalMilliseconds, ex.ZENDADORClientVersion, ex.ConnectionInfo, ex.ServiceVersion);

				// Unlike Get, which logs ex.ToString(), this logs the field list built above.
				this.Logger.Error(msg);
				throw ex;
			}

		}

		/// <summary>
		/// Sends RequestBody as JSON to BaseUrl + "/" + PostUrl, with a Bearer header when a token
		/// is stored, and deserializes the reply into ServiceResponse&lt;T&gt;. A 401 clears the
		/// stored token before the error propagates.
		/// </summary>
		private ServiceResponse<T> MakePOSTRequest()
		{
			var start = DateTime.Now;

			// EscapeDataString("&") is "%26", so every encoded ampersand in the body is restored:
			// "a%26b" becomes "a&b".
			byte[] data = Encoding.UTF8.GetBytes(this.RequestBody.Replace(System.Uri.EscapeDataString("&"), "&"));
			string ocelotAppend = this.UriTemplate;
			ocelotAppend = "/" + PostUrl;
			// With BaseUrl "base" and PostUrl "items", the target is "base/items"; UriTemplate is
			// not part of it.
			string surl = string.Format("{0}{1}", BaseUrl, ocelotAppend);

			HttpWebRequest httpReq = (HttpWebRequest)HttpWebRequest.Create(surl);
			httpReq.Method = "POST";
			httpReq.ContentType = "application/json";
			if (auth != null && auth.Storage != null && !string.IsNullOrEmpty(auth.Storage.AccessToken) )
				httpReq.Headers.Add(HttpRequestHeader.Authorization, string.Format("Bearer {0}", auth.Storage.AccessToken));
			Stream newStream = httpReq.GetRequestStream();

			newStream.Write(data, 0, data.Length);
			newStream.Close();

			/* Convert from JSon string into typed ServiceResponse */
			HttpWebResponse res;
			// GetResponse throws a WebException for a 401: the token is reset and the call fails.
			try { res = (HttpWebResponse)httpReq.GetResponse(); }
			catch (WebException exc) when ((exc.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.Unauthorized)
			{
				this.Logger.Error("Post request failed with 401, resetting token");
				auth?.Storage.Set(string.Empty, string.Empty);
				throw;
			}
			// Unlike MakeGETRequest, the raw text is not stored in ServiceResponseRaw, so a
			// failure report after a POST shows whatever an earlier GET left there.
			string str_result = new StreamReader(res.GetResponseStream()).ReadToEnd();
			res.Close(); // frees the connection: unclosed replies left the third POST to a host waiting
			MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(str_result));
			// The text is encoded back to UTF-8 bytes because DataContractJsonSerializer reads
			// from a stream.
			DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(ServiceResponse<T>));
			ServiceResponse<T> oResp = (ServiceResponse<T>)serializer.ReadObject(ms);

			// Only this POST path converts DateTime values in Data to local kind when LocalTime is
			// set; MakeGETRequest returns them as deserialized.
			if (oResp != null && this.LocalTime)
			{
				this.ChangeResponseDateTimesKindToLocal<T>(oResp.Data);
			}
			
			return oResp;
		}

		/// <summary>
		/// Handles GetAsync's DownloadDataCompleted. With no subscribers it does nothing; otherwise
		/// it raises GetCompleted once, either with the typed response or, if reading or parsing
		/// fails, with null args and the exception.
		/// </summary>
		protected virtual void OnGetCompleted(object sender, DownloadDataCompletedEventArgs e)
		{
			if (GetCompleted != null)
			{
				try
				{
					ServiceResponse<T> oResp = this.StringToTypedResponse(UTFConvert(e.Result));

					GetCompletedEventArgs<ServiceResponse<T>> args = new GetCompletedEventArgs<ServiceResponse<T>>(oResp);

					GetCompleted.Invoke(sender, args, null);
				}
				catch (Exception exc)
				{
					// e.Result wraps the download's WebException; e.Error holds it, without a
					// Response when the connection failed.
					if ((e.Error as WebException)?.Response is HttpWebResponse response && response.StatusCode == HttpStatusCode.Unauthorized)
					{
						// Clearing the token makes isAuthenticated false on the next Get or Post,
						// so a new token is fetched; other errors leave the token in place.
						this.Logger.Error("Get request failed with 401, resetting token");
						auth?.Storage.Set(string.Empty, string.Empty);
					}
					GetCompleted.Invoke(sender, null, exc);
				}
			}
		}
		/// <summary>
		/// Events can be invoked only inside their declaring class, so subclasses raise
		/// GetCompleted through this method; it does nothing without subscribers.
		/// </summary>
		protected void ThrowGetCompletedWhenNotNull(object sender, GetCompletedEventArgs<ServiceResponse<T>> args, Exception exc)
		{
			if (GetCompleted != null)
			{
				GetCompleted.Invoke(sender, args, exc);
			}
		}
		/// <returns>Service Response with typed Data inside</returns>
		private ServiceResponse<T> StringToTypedResponse(string str)
		{
			DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(ServiceResponse<T>));
			// str is encoded as UTF-16 (Encoding.Unicode); the JSON reader of
			// DataContractJsonSerializer detects UTF-16 as well as UTF-8.
			return (ServiceResponse<T>)serializer.ReadObject(new MemoryStream(Encoding.Unicode.GetBytes(str)));
		}

		/// <summary>
		/// Starts a GET on URL and returns at once; the result arrives through OnGetCompleted and
		/// GetCompleted. Unlike Get, it skips the empty-id shortcut and the token fetch and never
		/// switches to POST, so only an already stored token is sent.
		/// </summary>
		public virtual void GetAsync()
		{
			using (WebClient webClient = new WebClient())
			{
				try
				{
					webClient.Headers.Add("Accept", "application/json");
					if (auth != null && auth.Storage != null && !string.IsNullOrEmpty(auth.Storage.AccessToken))
						webClient.Headers.Add(HttpRequestHeader.Authorization, string.Format("Bearer {0}", auth.Storage.AccessToken));
					System.Uri uri = new System.Uri(URL);
					webClient.DownloadDataCompleted += new DownloadDataCompletedEventHandler(this.OnGetCompleted);
					webClient.DownloadDataAsync(uri);
				}
				catch (Exception exc)
				{
					if (exc is WebException)
					{
						if (((HttpWebResponse)((WebException)exc).Response).StatusCode == HttpStatusCode.Unauthorized)
						{
							this.Logger.Error("Get request failed with 401, resetting token");
							auth?.Storage.Set(string.Empty, string.Empty);
						}
					}
					throw exc;
				}
			}
		}

		/// <summary>
		/// Downloads URL with a Bearer header when a token is stored, keeps the raw reply in
		/// ServiceResponseRaw and parses it; every failure is logged and rethrown as a plain
		/// Exception with the same message.
		/// </summary>
		private ServiceResponse<T> MakeGETRequest()
		{
			using (WebClientExtension webClient = new WebClientExtension())
			{
				try
				{
					webClient.Headers.Add("Accept", "application/json");
					if (auth != null && auth.Storage != null && !string.IsNullOrEmpty(auth.Storage.AccessToken))
						webClient.Headers.Add(HttpRequestHeader.Authorization, string.Format("Bearer {0}", auth.Storage.AccessToken));
					
					byte[] result;
					string requestStart =string.Empty;
					try
					{
						// Each stage is written through Logger.Error together with the client
						// timeout, so the start and end of every call appear in the error log.
						this.Logger.Error(String.Format("[38229] UTC: {0} Api (GET) call starting from ZENDADOR.Client {1} Webclient timeout: {2}", DateTime.UtcNow, URL, webClient.Timeout));
						requestStart = DateTime.UtcNow.ToLongTimeString();
						result = webClient.DownloadData(URL);
						this.Logger.Error(String.Format("[38229] UTC: {0} Api (GET) response received in ZENDADOR.Client {1} Webclient timeout: {2} Request started at: {3}", DateTime.UtcNow, URL, webClient.Timeout, requestStart));

					}
					catch (Exception exc1)
					{
						this.Logger.Error(String.Format("[38229] UTC: {0} Received exception from Ocelot/ZendadorCore for url: {1} Request started at: {2} Exception: {3}", DateTime.UtcNow, URL, requestStart, exc1));
						// Rewrapped with the same message, so the outer catch receives a plain
						// Exception rather than the WebException.
						throw new Exception(exc1.Message, exc1);
					}

					// Stored before parsing, so a reply that fails to deserialize is still
					// available to Get's ZENDADORException.
					this.ServiceResponseRaw = UTFConvert(result);

					this.Logger.Error(String.Format("[38229] UTC: {0} Api (GET) returning response from ZENDADOR.Client {1} Request started at: {2} Webclient timeout: {3}", DateTime.UtcNow, URL, requestStart, webClient.Timeout));
					return this.StringToTypedResponse(this.ServiceResponseRaw);
				}
				catch (Exception exc)
				{
					// Because of the rewrap above, the WebException test does not match failures
					// from DownloadData. A 401 is recognized by the message, which for an HTTP 401
					// WebException contains "(401)"; any message containing "401" clears the
					// token.
					if (
						(exc is WebException &&
						((HttpWebResponse)((WebException)exc).Response).StatusCode == HttpStatusCode.Unauthorized) || exc.Message.Contains("401")
						)
					{
						this.Logger.Error(String.Format("[38229] UTC: {0} (GET) 401 response received for url: {1}. Resetting token. Exception: {2}", DateTime.UtcNow, URL, exc));
						auth?.Storage.Set(string.Empty, string.Empty);
					}
					else
					{
						this.Logger.Error(String.Format("[38229] UTC: {0} (GET) Exception occurred for url: {1}. Token will NOT be reset. Exception: {2}", DateTime.UtcNow, URL, exc));
					}
					// Wrapped again, so Get's ZENDADORException holds two plain Exception layers around
					// the original WebException.
					throw new Exception(exc.Message, exc);
				}
			}
		}
		#endregion


		#region "Extensions to Interface"

		/// <summary>
		/// Forwards to Get(cultureName), so the culture is stored on the instance as well.
		/// </summary>
		Response IASLClient.Get(string cultureName)
		{
			return this.Get(cultureName);
		}

		void IASLClient.GetAsync()
		{
			this.GetAsync();
		}

		/// <summary>
		/// Each add wraps the handler in a new delegate that converts the typed args to
		/// GetCompletedEventArgs&lt;Response&gt;. The wrapper is not kept, so remove has nothing to
		/// find and throws NotSupportedException.
		/// </summary>
		event ZendadorClientGetCompletedEventHandler IASLClient.GetCompleted
		{
			add
			{
				GetCompleted += delegate (object sender, GetCompletedEventArgs<ServiceResponse<T>> args, Exception exception)
				{
					// args is null on failure, and stays null for this subscriber too.
					value(sender, args == null ? null : new GetCompletedEventArgs<Response>(args.Result), exception);
				};
			}
			remove
			{
				throw new NotSupportedException();
			}
		}
		#endregion

		#region Clean Async Client
		/// <summary>
		/// Hands only URL to a ZendadorWebClient and returns its download task; the empty-id
		/// shortcut, token fetch and error wrapping of Get are not applied.
		/// </summary>
		public Task<ServiceResponse<T>> GetTaskAsync()
		{
			using (ZendadorWebClient awc = new ZendadorWebClient(URL))
			{
				return awc.DownloadObject<ServiceResponse<T>>();
			}
		}

		#endregion


	}
}

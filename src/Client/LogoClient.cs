/*
 * Downloads the logo image as raw bytes and wraps them in a memory stream inside a
 * ServiceResponse. Both paths sign in first when not yet authenticated, add a bearer header from
 * the stored token, and use a WebClient with a new proxy object. The asynchronous path reports
 * through the GetCompleted event declared here.
 */
using System;
using System.IO;
using System.Net;

using ZENDADOR.Abstract;

using Zendador.Client.Auth;

using Newtonsoft.Json;

namespace ZENDADOR.Client
{	
	public class LogoClient : ZENDADORClientBase<Stream>
	{
		public LogoClient(string baseUrl, IAuth auth = null) : base(baseUrl, auth)
		{
		}

		protected override string UriTemplate => @"/Logo";
				
		public override ServiceResponse<Stream> Get()
		{
			// The bearer token is read from auth storage, so authentication has to finish before
			// the header is built; it is sent only when a token is stored.
			if (!isAuthenticated())
			{
				authenticate(URL);
			}
			try
			{
				using (WebClient webClient = new WebClient())
				{
					webClient.Proxy = new WebProxy();
					webClient.Headers.Add("Accept", "application/json");
					if (isAuthenticated())
						webClient.Headers.Add("Authorization", $"Bearer {auth.Storage.AccessToken}");
					// The whole body is read into memory; the response info uses the same time for
					// start and end and zero elapsed milliseconds.
					return new ServiceResponse<Stream>(new MemoryStream(webClient.DownloadData(URL)), new ResponseInfo(DateTime.Now, DateTime.Now, 0, true, "DB"));
				}
			} catch (Exception ex)
			{
				// Any download failure is rethrown wrapped in ZENDADORException.
				throw new ZENDADORException(ex);
			}
		}

		/// <summary>
		/// Signs in and sends the token as the synchronous Get does.
		/// </summary>
		public override void GetAsync()
		{	
			if (!isAuthenticated())
			{
				authenticate(URL);
			}
			using (WebClient webClient = new WebClient())
			{
				webClient.Headers.Add("Accept", "application/json");
				if (isAuthenticated())
					webClient.Headers.Add("Authorization", $"Bearer {auth.Storage.AccessToken}");
				webClient.Proxy = new WebProxy();
				var uri = new Uri(URL);
				// Completion goes to OnGetCompleted, which raises GetCompleted.
				webClient.DownloadDataCompleted += OnGetCompleted;
				webClient.DownloadDataAsync(uri);
			}
		}

		public event GetCompletedEventHandler GetCompleted;

    	protected override void OnGetCompleted(object sender, DownloadDataCompletedEventArgs e)
        {          
        if (GetCompleted != null)
            {
                try
                {
                    // Reading e.Result rethrows the download's error, so a failed download reaches
                    // the handlers as the exception argument with null event args.
                    var args = new GetCompletedEventArgs<ServiceResponse<Stream>>(new ServiceResponse<Stream>(new MemoryStream(e.Result), new ResponseInfo(DateTime.Now, DateTime.Now, 0, true, "DB")));
					GetCompleted(sender, args, null);
                }
                catch (Exception ex)
                {
                    GetCompleted(sender, null, ex);
                }
                }
        }

		public delegate void ZendadorLogoGetCompletedEventHandler(object sender, GetCompletedEventArgs<Stream> e, Exception requestException);
	}
}

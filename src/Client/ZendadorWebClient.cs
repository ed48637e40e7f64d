/*
 * Fetches one fixed URL as JSON. DownloadObject adds an Accept header and, when the stored access
 * token is non-empty, a bearer Authorization header. It then downloads the bytes asynchronously
 * and deserializes them in a continuation, using a DataContractJsonSerializer for the requested
 * type.
 */
using System;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;

namespace ZENDADOR.Client
{
    /// <summary>
    /// Downloads one URL and reads the JSON reply as a typed object, sending the process-wide
    /// token when one is stored.
    /// </summary>
    public class ZendadorWebClient : IDisposable
    {
        private readonly string url;
        private readonly WebClientExtension webClient = new WebClientExtension();

        public ZendadorWebClient(string url)
        {
            this.url = url;
        }

        public Task<TResult> DownloadObject<TResult>()
        {
            webClient.Headers.Add("Accept", "application/json");
            string token = ZENDADORClient.AppTokenStorage?.AccessToken;
            if (!string.IsNullOrEmpty(token))
                webClient.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + token);
            return webClient.DownloadDataTaskAsync(url).ContinueWith(download =>
            {
                var serializer = new DataContractJsonSerializer(typeof(TResult));
                // If the download faulted, reading Result rethrows it wrapped in an
                // AggregateException, so the returned task faults too.
                return (TResult)serializer.ReadObject(new MemoryStream(download.Result));
            });
        }

        public void Dispose()
        {
            webClient.Dispose();
        }
    }
}

using System;
using System.Net;
using System.Net.Sockets;
using Xunit;
using ZendadorService;

namespace ZENDADOR.Client.Tests
{
    [CollectionDefinition("StandIn")]
    public class StandInCollection : ICollectionFixture<StandIn> { }

    /// <summary>
    /// Runs the stand-in of the service and its identity server (stubs/ZendadorService) in this
    /// process, on a free loopback port.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        readonly StandInService service;

        /// <summary>
        /// The collection fixture: a stand-in that takes every request.
        /// </summary>
        public StandIn() : this(null, null) { }

        /// <summary>
        /// A stand-in whose service routes answer 401 unless the request carries the token its
        /// identity server issued for this pair. Internal, because xunit wants the fixture to have
        /// a single public constructor; every test in this assembly can call it.
        /// </summary>
        internal StandIn(string clientId, string secret)
        {
            IdentityServer = "http://127.0.0.1:" + FreePort();
            BaseUrl = IdentityServer + "/";
            service = new StandInService(BaseUrl, clientId, secret);
        }

        /// <summary>
        /// A loopback port that nothing listens on.
        /// </summary>
        internal static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// A loopback base URL that nothing answers on, for requests that are meant to fail.
        /// </summary>
        internal static string ClosedUrl() => "http://127.0.0.1:" + FreePort() + "/";

        public string BaseUrl { get; }

        public string IdentityServer { get; }

        public void Dispose() => service.Dispose();
    }
}

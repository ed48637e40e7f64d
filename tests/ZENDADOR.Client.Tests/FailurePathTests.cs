/*
 * Tests the clients' error and sign-in paths. These cover 401 replies with and without sign-in,
 * clearing a stored token after a 401, errors reaching GetCompleted subscribers and the logo
 * download with and without a token. They also cover the process-wide token set by Authenticate
 * and culture-independent time text. A StandIn built with a client id and secret answers 401 when
 * no token or a stale one is sent, and its IdentityServer is passed to ZendadorClientAuth to get a
 * token.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using ZENDADOR.Abstract;
using ZENDADOR.Client.Auth;

namespace ZENDADOR.Client.Tests
{
    [Collection("StandIn")]
    public class FailurePathTests
    {
        readonly StandIn standIn;
        public FailurePathTests(StandIn s) { standIn = s; }

        /// <summary>
        /// The first four bytes of the PNG file signature, compared with the first four bytes of
        /// each logo download.
        /// </summary>
        static readonly byte[] Png = { 0x89, (byte)'P', (byte)'N', (byte)'G' };

        [Fact]
        public void A401WithoutSignInReachesTheCallerWithTheRequestedUrl()
        {
            using (var secured = new StandIn("clientA", "s3cret"))
            {
                var get = Assert.Throws<ZENDADORException>(() => new OEEClient(secured.BaseUrl, "3", "Today").Get());
                Assert.Contains("401", get.Message);

                // The POST fails the same way, and its URL is the base plus the service path with
                // no query.
                var post = Assert.Throws<ZENDADORException>(() => new ArticleDeleteClient(secured.BaseUrl, 21).Post());
                Assert.Contains("401", post.Message);
                Assert.Equal(secured.BaseUrl + "ZENDADORService.svc/Article_Delete", post.URL);
            }
        }

        [Fact]
        public void A401OnPostAndOnGetAsyncClearsTheStoredToken()
        {
            using (var secured = new StandIn("clientA", "s3cret"))
            {
                var storage = new ZendadorClientTokenStorage();
                var auth = new ZendadorClientAuth(secured.IdentityServer, "clientA", "s3cret", storage: storage);

                // The stale token draws a 401, the client empties the storage, and the next Post
                // with the same auth signs in again and deletes one row.
                storage.Set("stale", "stale");
                Assert.Throws<ZENDADORException>(() => new ArticleDeleteClient(secured.BaseUrl, 21, auth).Post());
                Assert.Equal("", storage.AccessToken);
                Assert.Equal(1, new ArticleDeleteClient(secured.BaseUrl, 21, auth).Post().Data.RowsAffected);

                // The async path also clears the storage: the subscriber gets null event args
                // together with the exception.
                storage.Set("stale", "stale");
                var client = new TeamInfoClient(secured.BaseUrl, "1", 0, auth);
                Exception error = null;
                bool argsNull = false;
                var done = new ManualResetEventSlim();
                client.GetCompleted += (sender, e, exception) => { argsNull = e == null; error = exception; done.Set(); };
                client.GetAsync();
                // The 30-second wait keeps a missing callback from hanging the test run.
                Assert.True(done.Wait(30000));
                Assert.True(argsNull);
                Assert.NotNull(error);
                Assert.Equal("", storage.AccessToken);
            }
        }

        [Fact]
        public void AFailedGetAsyncReachesAnIASLClientSubscriber()
        {
            // Subscribing through the IASLClient interface gives the event args as
            // GetCompletedEventArgs<Response>; a connection failure still reaches it with null
            // args.
            IASLClient client = new TeamInfoClient(StandIn.ClosedUrl(), "1", 0);
            GetCompletedEventArgs<Response> args = null;
            Exception error = null;
            var done = new ManualResetEventSlim();
            client.GetCompleted += (sender, e, exception) => { args = e; error = exception; done.Set(); };
            client.GetAsync();
            Assert.True(done.Wait(30000));
            Assert.Null(args);
            Assert.NotNull(error);
        }

        /// <summary>
        /// Runs GetAsync and waits for GetCompleted; returns null if the args are null, and asserts
        /// that no error was reported.
        /// </summary>
        static byte[] LogoAsync(LogoClient client)
        {
            byte[] bytes = null;
            Exception error = null;
            var done = new ManualResetEventSlim();
            client.GetCompleted += (sender, e, exception) => { bytes = ((MemoryStream)e?.Result.Data)?.ToArray(); error = exception; done.Set(); };
            client.GetAsync();
            Assert.True(done.Wait(30000));
            Assert.Null(error);
            return bytes;
        }

        [Fact]
        public void TheLogoComesWithAndWithoutAToken()
        {
            Assert.Equal(Png, ((MemoryStream)new LogoClient(standIn.BaseUrl).Get().Data).ToArray().Take(4));
            Assert.Equal(Png, LogoAsync(new LogoClient(standIn.BaseUrl)).Take(4));
            using (var secured = new StandIn("clientA", "s3cret"))
            {
                var auth = new ZendadorClientAuth(secured.IdentityServer, "clientA", "s3cret", storage: new ZendadorClientTokenStorage());
                Assert.Equal(Png, LogoAsync(new LogoClient(secured.BaseUrl, auth)).Take(4));
                Assert.Equal(Png, ((MemoryStream)new LogoClient(secured.BaseUrl, auth).Get().Data).ToArray().Take(4));
            }
        }

        [Fact]
        public async System.Threading.Tasks.Task GetTaskAsyncSendsTheProcessWideToken()
        {
            using (var secured = new StandIn("clientA", "s3cret"))
            {
                try
                {
                    // Authenticate stores credentials for the whole process, so clients built
                    // without an auth object, GetTaskAsync included, send its token.
                    ZENDADORClientBase<object>.Authenticate(secured.IdentityServer, "clientA", "s3cret");
                    new TeamInfoClient(secured.BaseUrl, "1", 0).Get();
                    Assert.Equal(3, (await new OEEClient(secured.BaseUrl, "3", "Today").GetTaskAsync()).Data.Single().ProdPlace_Id);
                }
                finally
                {
                    // Clears the process-wide credentials so later tests do not inherit them; the
                    // cast picks the ICredentials overload for the null.
                    ZENDADORClientBase<object>.Authenticate(null, (Zendador.Client.Auth.ICredentials)null);
                }
            }
        }

        [Fact]
        public void NowAndRangeAreInvariantUnderAnyCulture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            var time = new DateTime(2024, 5, 1, 8, 15, 30, DateTimeKind.Utc);
            try
            {
                // Finnish and Thai cultures format times and years differently from the invariant
                // culture, so this would catch the now text or the range text picking up the
                // thread culture.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("fi-FI");
                var client = new OEEClient(standIn.BaseUrl, "3", "Today") { Now = time };
                Assert.Contains("now=2024-05-01 08:15:30", Uri.UnescapeDataString(client.URL));

                Thread.CurrentThread.CurrentCulture = new CultureInfo("th-TH");
                Assert.Equal("range|2024-05-01T08:15:30.000Z|0", ZENDADORPeriodFactory.Range(time, null));
            }
            finally
            {
                // Restores the thread's culture so later tests on this thread are not affected.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}

/*
 * Tests sign-in against a StandIn whose routes need a token issued for one client id and secret.
 * One test seeds the token storage with a stale value. It expects the first request to fail with
 * 401 and empty the storage, and the next request on the same auth object to sign in again. The
 * other test sets credentials process-wide through the static Authenticate, reads a logo and OEE
 * rows, then expects a wrong secret to be refused.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using ZENDADOR.Client.Auth;

namespace ZENDADOR.Client.Tests
{
    /// <summary>
    /// Sharing the xunit collection with ServiceTests keeps these tests from running in parallel
    /// with it.
    /// </summary>
    [Collection("StandIn")]
    public class ServiceAuthTests
    {
        [Fact]
        public void StaleTokenIsClearedBy401AndTheNextGetSignsInAgain()
        {
            using (var secured = new StandIn("clientA", "s3+cr&t"))
            {
                var storage = new ZendadorClientTokenStorage();
                storage.Set("stale", "stale");
                var auth = new ZendadorClientAuth(secured.IdentityServer, "clientA", "s3+cr&t", storage: storage);

                // The stale token is sent first, so the 401 must come from the service; afterwards
                // the stored token is expected to be the empty string.
                var failure = Assert.Throws<ZENDADORException>(() => new TeamInfoClient(secured.BaseUrl, "1", 0, auth).Get());
                Assert.Contains("401", failure.ToString());
                Assert.Equal("", storage.AccessToken);

                // A fresh client on the same auth object succeeds, so a new token is fetched when
                // the storage is empty. The secret holds '+' and '&'.
                Assert.Equal(1, new TeamInfoClient(secured.BaseUrl, "1", 0, auth).Get().Data.Single().ProdPlace_Id);
                Assert.NotEqual("", storage.AccessToken);
            }
        }

        [Fact]
        public void ProcessWideSignInServesTheLogoAndAWrongSecretIsRefused()
        {
            using (var secured = new StandIn("clientA", "s3cret"))
            {
                try
                {
                    ZENDADORClientBase<object>.Authenticate(secured.IdentityServer, "clientA", "s3cret");
                    var logo = (MemoryStream)new LogoClient(secured.BaseUrl).Get().Data;
                    // 0x89 'P' 'N' 'G' are the first four bytes of a PNG file.
                    Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, logo.ToArray().Take(4));
                    Assert.Equal(3, new OEEClient(secured.BaseUrl, "3", "Today").Get().Data.Single().ProdPlace_Id);

                    ZENDADORClientBase<object>.Authenticate(secured.IdentityServer, "clientA", "wrong");
                    Assert.Throws<ZENDADORException>(() => new OEEClient(secured.BaseUrl, "3", "Today").Get());
                }
                finally
                {
                    // Null for both arguments, in finally so it runs even after a failed
                    // assertion, because the credentials are process-wide and the collection
                    // shares this process.
                    ZENDADORClientBase<object>.Authenticate(null, (Zendador.Client.Auth.ICredentials)null);
                }
            }
        }
    }
}

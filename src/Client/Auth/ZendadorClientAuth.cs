/*
 * Supplies plain implementations of the authentication interfaces: an auth object that bundles the
 * identity server, credentials and a token store, a credentials holder, and an in-memory token
 * store. The auth object creates its own store when none is given, so Storage is never null after
 * construction.
 */
using Zendador.Client.Auth;
namespace ZENDADOR.Client.Auth
{
    public class ZendadorClientAuth : IAuth
    {
        string identityServer { get; }
        ICredentials credentials { get; }
        ITokenStorage storage { get; }
        
        public ZendadorClientAuth(string identityServer, ICredentials credentials, ITokenStorage storage = null)
        {
            if (storage == null) this.storage = new ZendadorClientTokenStorage();
            else this.storage = storage;

            this.identityServer = identityServer;
            this.credentials =  credentials;
        }

        /// <summary>
        /// Wraps the three credential strings in a ZendadorClientCredentials; scope defaults to
        /// "api1" when omitted.
        /// </summary>
        public ZendadorClientAuth(string identityServer, string id, string secret, string scope="api1", ITokenStorage storage = null) : this(identityServer, new ZendadorClientCredentials(id, secret, scope), storage)
        {
        }

        public string IdentityServer => identityServer;

        public ICredentials Credentials => credentials;

        public ITokenStorage Storage => storage;
       
    }
    public class ZendadorClientCredentials : ICredentials
    {
        private string id;
        private string secret;
        private string scope;

        public ZendadorClientCredentials(string id, string secret, string scope)
        {
            this.id = id;
            this.secret = secret;
            this.scope = scope;
        }

        public string Id => id;

        public string Secret => secret;

        public string Scope => scope;
    }

    /// <summary>
    /// Keeps tokens only in instance fields, so they last as long as this object and both read null
    /// until Set is first called.
    /// </summary>
    public class ZendadorClientTokenStorage : ITokenStorage
    {
        /// <summary>
        /// Both tokens are replaced together; passing null for one clears it.
        /// </summary>
        public void Set(string access_token, string refresh_token)
        {
            accessToken = access_token;
            refreshToken = refresh_token;
        }

        string accessToken;
        string refreshToken;

        public string AccessToken => accessToken;

        public string RefreshToken => refreshToken;      
    }
}

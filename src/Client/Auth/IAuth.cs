/*
 * Defines what a client needs for token authentication: an identity server address, client
 * credentials with a scope, and a store whose access and refresh tokens are written together
 * through Set.
 */
namespace Zendador.Client.Auth 
{
    public interface IAuth
    {
        string IdentityServer { get; }
        ICredentials Credentials { get; }
        ITokenStorage Storage { get; }
    }

    public interface ICredentials
    {
        string Id { get; }
        string Secret { get; }
        string Scope { get; }
    }

    public interface ITokenStorage
    {
        void Set(string accessToken, string refreshToken);
        string AccessToken { get; }
        string RefreshToken { get;  }
    }
}

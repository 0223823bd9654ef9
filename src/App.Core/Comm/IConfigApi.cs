/*
 * Declares read-only string settings: base and endpoint URIs plus a client identifier and secret.
 */
namespace App.Core.Comm
{
    public interface IConfigApi
    {
        string BaseUrl { get; }
        string ApiUri { get; }
        string OAuthUri { get; }
        string OAuthFacebookUri { get; }
        string ClientId { get; }
        string ClientSecret { get; }
    }
}

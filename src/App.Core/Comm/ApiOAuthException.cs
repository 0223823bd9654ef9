using RestSharp;

namespace App.Core.Comm
{
    /// <summary>
    /// Raised when the OAuth server refuses a token request; the user must be told and the call is
    /// not retried.
    /// </summary>
    public class ApiOAuthException : ApiException
    {
        public ApiOAuthException(IRestResponse response)
            : base(response)
        {
            NeedsUserNotification = true;
            Recoverable = false;
        }
    }
}

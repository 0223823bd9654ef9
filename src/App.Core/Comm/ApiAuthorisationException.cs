/*
 * Marks an authorisation failure, which ApiResponseAnalyser.Validate throws for 401 and 403
 * responses; both constructors flag it as needing user notification and as not recoverable.
 */
using RestSharp;

namespace App.Core.Comm
{
    public class ApiAuthorisationException : ApiException
    {
        public ApiAuthorisationException(IRestResponse response)
            : base(response)
        {
            NeedsUserNotification = true;
            Recoverable = false;
        }

        public ApiAuthorisationException(string message)
            : base(message)
        {
            NeedsUserNotification = true;
            Recoverable = false;
        }
    }
}

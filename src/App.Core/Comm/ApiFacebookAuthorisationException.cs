/*
 * Marks a failed REST response as an unrecoverable API error needing user notification.
 */
using RestSharp;

namespace App.Core.Comm
{
	public class ApiFacebookAuthorisationException : ApiException {
		public ApiFacebookAuthorisationException(IRestResponse response):base(response){
			NeedsUserNotification = true;
			Recoverable = false;
		}
	}


}

/*
 * Turns RestSharp responses into typed exceptions; each Validate method returns normally when
 * nothing is wrong and throws otherwise. Validate checks in a fixed order: 401/403, then 500, then
 * transport failures, then 400, so these status codes are judged before the transport state.
 * ValidateOAuth treats any status other than 200 or 201 as an OAuth failure. The two user checks
 * read flags on an already parsed User.
 */
using App.Core.Model;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Net;

namespace App.Core.Comm
{

    public class ApiResponseAnalyser
    {
        public ApiResponseAnalyser() { }

        /// <summary>
        /// Status codes not listed here, such as 404 on a completed response, pass without an
        /// exception.
        /// </summary>
        public static void Validate(IRestResponse response)
        {
            if (response.StatusCode == HttpStatusCode.Unauthorized || response.StatusCode == HttpStatusCode.Forbidden)
                throw new ApiAuthorisationException(response);

            if (response.StatusCode == HttpStatusCode.InternalServerError)
                throw new ApiException(response) { NeedsUserNotification = true };

            if (response.ResponseStatus == ResponseStatus.Error ||
                response.ResponseStatus == ResponseStatus.TimedOut ||
                response.ResponseStatus == ResponseStatus.Aborted)
            {
                // When RestSharp caught an exception, Factory wraps it (a WebException becomes
                // ApiConnectionException) and keeps the response; otherwise the response alone
                // builds the exception.
                var exception = response.ErrorException != null ? ApiException.Factory(response, response.ErrorException) : new ApiException(response);
                exception.NeedsUserNotification = true;
                throw exception;
            }

            if (response.StatusCode == HttpStatusCode.BadRequest)
            {
                // A 400 body is a JSON object, an empty one if the body is empty; its values may be
                // strings or arrays of messages. A facebook_access_token key marks a Facebook login
                // failure.
                var content = RestSharp.SimpleJson.DeserializeObject<Dictionary<String, Object>>(String.IsNullOrWhiteSpace(response.Content) ? "{}" : response.Content);
                if (content.ContainsKey("facebook_access_token")) throw new ApiFacebookAuthorisationException(response);
                // Any other 400 is treated as field validation errors.
                throw new ApiValidationException(response);
            }
        }

        public static void ValidateOAuth(IRestResponse response)
        {
            if (response.ResponseStatus == ResponseStatus.Error ||
                response.ResponseStatus == ResponseStatus.TimedOut ||
                response.ResponseStatus == ResponseStatus.Aborted)
            {
                var exception = response.ErrorException != null ? ApiException.Factory(response, response.ErrorException) : new ApiException(response);
                exception.NeedsUserNotification = true;
                throw exception;
            }

            // Unlike in Validate, 4xx and 5xx codes are not told apart here; every one of them
            // becomes an ApiOAuthException.
            if (response.StatusCode != HttpStatusCode.OK && response.StatusCode != HttpStatusCode.Created)
            {
                throw new ApiOAuthException(response);
            }
        }

        public static void ValidateEmailStatus(User user)
        {
            if (user.EmailIsInvalid)
                throw new EmailInvalidException();
        }

        public static void ValidateAccountStatus(User user)
        {
            if (user.IsIncompleteFacebookRegistration)
                throw new AccountIncompleteException();
        }
    }
}

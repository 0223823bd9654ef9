/*
 * Base exception for API calls, carrying the RestSharp response, its transport status and HTTP
 * status code, plus two flags for callers: whether to tell the user and whether the failure is
 * recoverable. Every constructor first applies the defaults, and the constructors that take a
 * response then copy its status details. Factory turns any exception into an ApiException, and
 * Report sends it to Log as a warning, with response details when they are present.
 */
using App.Core.Debug;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Net;

namespace App.Core.Comm
{
    /// <summary>
    /// .Net <see cref="Exception"/> wrapper for general RestSharp errors.
    /// </summary>
    public class ApiException : Exception
    {
        public ApiException()
        {
            PopulateDefaults();
        }
        public ApiException(String message)
            : base(message)
        {
            PopulateDefaults();
        }
        public ApiException(String message, Exception innerException)
            : base(message, innerException)
        {
            PopulateDefaults();
        }
        /// <summary>
        /// The message is response.ErrorMessage; defaults run first, so PopulateFromResponse then
        /// overwrites Status and StatusCode with the response's values.
        /// </summary>
        public ApiException(IRestResponse response)
            : base(response.ErrorMessage)
        {
            PopulateDefaults();
            PopulateFromResponse(response);
        }
        public ApiException(IRestResponse response, Exception innerException)
            : base(response.ErrorMessage, innerException)
        {
            PopulateDefaults();
            PopulateFromResponse(response);
        }

        public ResponseStatus Status { get; protected set; }
        public HttpStatusCode StatusCode { get; protected set; }
        public Boolean NeedsUserNotification { get; set; }
        public Boolean Recoverable { get; set; }
        public IRestResponse Response { get; set; }

        /// <summary>
        /// Response is set after the conversion, so an ApiException passed in gets this response in
        /// place of its own.
        /// </summary>
        public static ApiException Factory(IRestResponse response, Exception exception)
        {
            var apiException = Factory(exception);
            apiException.Response = response;
            return apiException;
        }

        /// <summary>
        /// Returns an existing ApiException unchanged, wraps a WebException as
        /// ApiConnectionException, and wraps anything else as a plain ApiException with the same
        /// message.
        /// </summary>
        public static ApiException Factory(Exception exception)
        {
            if (exception is ApiException)
            {
                return (ApiException)exception;
            }
            else if (exception is WebException)
            {
                return new ApiConnectionException(exception.Message, exception);
            }

            return new ApiException(exception.Message, exception);
        }

        protected void PopulateFromResponse(IRestResponse response)
        {
            Response = response;
            Status = response.ResponseStatus;
            StatusCode = response.StatusCode;
        }

        protected void PopulateDefaults()
        {
            NeedsUserNotification = false;
            Recoverable = true;
            Status = ResponseStatus.None;
            // Unused marks that no response status has been copied in yet.
            StatusCode = HttpStatusCode.Unused;
        }

        public void Report()
        {
            // Details are attached only when the response, its URI and its content are all
            // present; otherwise only the exception itself is reported.
            if (Response != null && Response.ResponseUri != null && Response.Content != null)
            {
                var details = new Dictionary<String, String>
                {
                    { "response-url", Response.ResponseUri.ToString() },
                    { "response-status", Response.StatusCode.ToString() },
                    { "response-content", Response.Content},
                };
                Log.Report(this, details, Log.Severity.Warning);
            }
            else
            {
                Log.Report(this, Log.Severity.Warning);
            }
        }
    }
}

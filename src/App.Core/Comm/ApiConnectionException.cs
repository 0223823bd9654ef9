/*
 * Wraps a WebException, as ApiException.Factory does, and flags it for user notification and as
 * not recoverable.
 */
using RestSharp;
using System;

namespace App.Core.Comm
{

    public class ApiConnectionException : ApiException
    {
        public ApiConnectionException(String message, Exception exception)
            : base(message, exception)
        {
            NeedsUserNotification = true;
            Recoverable = false;
        }
    }
}

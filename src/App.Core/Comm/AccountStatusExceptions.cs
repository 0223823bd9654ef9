using System;

namespace App.Core.Comm
{
    /// <summary>
    /// Thrown when the user's e-mail confirmation timed out or expired.
    /// </summary>
    public class EmailInvalidException : Exception
    {
        public EmailInvalidException()
        {
        }
    }

    /// <summary>
    /// Thrown when a Facebook account has not finished its registration.
    /// </summary>
    public class AccountIncompleteException : Exception
    {
        public AccountIncompleteException()
        {
        }
    }
}

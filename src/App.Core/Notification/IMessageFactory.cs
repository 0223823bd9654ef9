using System;

namespace App.Core.Notification
{
    /// <summary>
    /// Message factory pattern
    /// To convert a type to a Message object
    /// </summary>
    public interface IMessageFactory
    {
        /// <summary>
        /// Returns the Message for the given type name.
        /// </summary>
        Message CreateMessage(String type);
    }
}

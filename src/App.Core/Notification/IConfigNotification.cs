/*
 * Declares two read-only string settings that implementers supply for notifications.
 */
namespace App.Core.Notification
{
    public interface IConfigNotification
    {
        string ParseApplicationId { get; }
        string ParseDotNetKey { get; }
    }
}

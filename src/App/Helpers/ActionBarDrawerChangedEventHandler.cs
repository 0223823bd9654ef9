/*
 * Delegate type for handlers that take a sender and ActionBarDrawerEventArgs.
 */
namespace App.Helpers
{
    public delegate void ActionBarDrawerChangedEventHandler (object s, ActionBarDrawerEventArgs e);
}

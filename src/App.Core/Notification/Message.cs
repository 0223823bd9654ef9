using System.Collections.Generic;

namespace App.Core.Notification
{
    /// <summary>
    /// A push message. NotificationManager fills it in, then has it notify (outside the app),
    /// display (inside the app) and execute (act on it), each at most once.
    /// </summary>
    public abstract class Message
    {
        public string Content { get; set; }
        public int Badge { get; set; }
        public List<string> ResultMessages { get; set; }
        public List<string> ChallengeMessages { get; set; }
        public object Payload { get; set; }
        public bool DidNotify { get; set; }
        public bool DidDisplay { get; set; }
        public bool DidExecute { get; protected set; }

        public abstract void Notify();
        public abstract void Display();
        public abstract void Execute();
    }
}

using System;
using App.Core.Notification;

namespace App
{
	/// <summary>
	/// Makes the app's message for a push of the given type.
	/// </summary>
	public class MessageFactory : IMessageFactory
	{
		public Message CreateMessage (String type)
		{
			return new PushMessage (type);
		}
	}
}

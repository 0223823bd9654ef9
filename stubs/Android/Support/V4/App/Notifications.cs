// Stand-in for the notifications of Android.App and Android.Support.V4.App (Mono.Android, support library): a notification keeps its text and number, and posting it hands it to the device.
using System;
using Android.Content;

namespace Android.App
{
	public partial class Notification : Java.Lang.Object
	{
		public int Number;

		public string ContentText { get; internal set; }
	}
}

namespace Android.Support.V4.App
{
	public partial class NotificationCompat : Java.Lang.Object
	{
		public partial class Builder : Java.Lang.Object
		{
			readonly Android.App.Notification notification = new Android.App.Notification ();

			public Builder (Context context)
			{
			}

			public Builder SetSmallIcon (int icon)
			{
				return this;
			}

			public Builder SetContentText (string text)
			{
				notification.ContentText = text;
				return this;
			}

			public Builder SetNumber (int number)
			{
				notification.Number = number;
				return this;
			}

			public Android.App.Notification Build ()
			{
				return notification;
			}
		}
	}

	public sealed partial class NotificationManagerCompat : Java.Lang.Object
	{
		/// <summary>
		/// Raised with each notification posted, for the device to show.
		/// </summary>
		public static event Action<Android.App.Notification> Posted;

		public static NotificationManagerCompat From (Context context)
		{
			return new NotificationManagerCompat ();
		}

		public void Notify (int id, Android.App.Notification notification)
		{
			Posted?.Invoke (notification);
		}
	}
}

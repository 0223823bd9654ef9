// Part of the Android host stand-in: Activity, one screen of the app.
using Android.Content;

namespace Android.App
{
	public partial class Activity : Android.Views.ContextThemeWrapper
	{
		public Activity ()
		{
		}

		public virtual Intent Intent { get; set; }

		public virtual void Finish ()
		{
			OnFinish ();
		}

		// The device stand-in closes the activity.
		partial void OnFinish ();

		public virtual void OverridePendingTransition (int enterAnim, int exitAnim)
		{
			// No screen animates here, so a transition has nothing to change.
		}
	}
}

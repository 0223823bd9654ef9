/*
 * Hides the on-screen keyboard using the window token of the activity's focused view, and does
 * nothing when the activity or its focused view is null.
 */
using Android.Content;
using Android.Views.InputMethods;
using Android.App;

namespace App
{
	public static class Keyboard
	{
		public static void HideSoftKeyboard(Activity activity)
		{
			if (activity != null && activity.CurrentFocus != null)
			{
				var inputMethodManager = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);
				inputMethodManager.HideSoftInputFromWindow(activity.CurrentFocus.WindowToken, HideSoftInputFlags.None);
			}

		}
	}
}

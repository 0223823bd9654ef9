// Stand-in for Android.Views.InputMethods (Mono.Android): the soft keyboard, which this machine does not have.
using Android.OS;

namespace Android.Views.InputMethods
{
	[System.Flags]
	public enum HideSoftInputFlags
	{
		None = 0
	}

	public enum ImeAction
	{
		Search = 3
	}

	public partial class InputMethodManager : Java.Lang.Object
	{
		internal InputMethodManager ()
		{
		}

		public bool HideSoftInputFromWindow (IBinder windowToken, HideSoftInputFlags flags)
		{
			return windowToken != null;
		}
	}
}

// Part of the Android host stand-in: a Java runnable.
using Android.Runtime;

namespace Java.Lang
{
	public partial interface IRunnable : IJavaObject
	{
	}
}

// Part of the Android host stand-in: a Java thread and its handler of uncaught exceptions.
using Android.Runtime;

namespace Java.Lang
{
	public partial class Thread : Object
	{
		public partial interface IUncaughtExceptionHandler : IJavaObject
		{
			void UncaughtException (Thread t, Throwable e);
		}
	}
}

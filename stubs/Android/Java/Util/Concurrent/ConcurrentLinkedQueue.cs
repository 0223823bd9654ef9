// Part of the Android host stand-in: java.util.concurrent.ConcurrentLinkedQueue, the base of the analytics binding's queue.
using System;
using Android.Runtime;

namespace Java.Util.Concurrent
{
	public partial class ConcurrentLinkedQueue : Java.Lang.Object
	{
		protected ConcurrentLinkedQueue (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

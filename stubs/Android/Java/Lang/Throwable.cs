// Part of the Android host stand-in: a Java exception, a managed exception with a JNI handle.
using System;
using Android.Runtime;

namespace Java.Lang
{
	public partial class Throwable : global::System.Exception, IJavaObject
	{
		IntPtr handle;

		protected Throwable (IntPtr javaReference, JniHandleOwnership transfer)
		{
			handle = javaReference;
		}

		public IntPtr Handle {
			get { return handle; }
		}

		public void Dispose ()
		{
		}
	}
}

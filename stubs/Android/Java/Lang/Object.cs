// Part of the Android host stand-in: the JNI side of Java.Lang.Object, a handle into JNIEnv's table that maps back to this peer.
using System;
using System.Reflection;
using Android.Runtime;

namespace Java.Lang
{
	public partial class Object : IJavaObject
	{
		static IntPtr java_class_handle;
		IntPtr handle;

		public Object ()
		{
			handle = JNIEnv.NewRef (this);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle {
			get { return handle; }
		}

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
			JNIEnv.Bind (value, this);
		}

		protected virtual IntPtr ThresholdClass {
			get { return JNIEnv.FindClass ("java/lang/Object", ref java_class_handle); }
		}

		protected virtual Type ThresholdType {
			get { return typeof (Object); }
		}

		/// <summary>
		/// The peer that the handle stands for; a Java object with no peer of type T gets a new
		/// wrapper through T's (IntPtr, JniHandleOwnership) constructor, as on Android.
		/// </summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			var peer = JNIEnv.Resolve (handle) as T;
			if (peer != null) {
				if (peer.Handle != handle && transfer == JniHandleOwnership.TransferLocalRef)
					JNIEnv.DeleteLocalRef (handle);
				return peer;
			}
			var ctor = typeof (T).GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new [] { typeof (IntPtr), typeof (JniHandleOwnership) }, null);
			if (ctor == null)
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance (handle), typeof (T).FullName));
			return (T) ctor.Invoke (new object [] { handle, transfer });
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}
	}
}

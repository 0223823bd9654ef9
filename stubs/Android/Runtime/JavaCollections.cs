// Part of the Android host stand-in: Java maps and arrays, held by JNIEnv as copies of the managed ones.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Android.Runtime
{
	public partial class JavaDictionary : Java.Lang.Object
	{
		public static IDictionary FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			// Gives back what JNIEnv.Take holds for the handle, or null if that is no IDictionary;
			// Mono.Android wraps the Java map in a JavaDictionary.
			return JNIEnv.Take (handle, transfer) as IDictionary;
		}

		public static IntPtr ToLocalJniHandle (IDictionary dictionary)
		{
			return dictionary == null ? IntPtr.Zero : JNIEnv.NewRef (new Hashtable (dictionary));
		}
	}

	public partial class JavaDictionary<K, V> : JavaDictionary
	{
		public static new IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return JNIEnv.Take (handle, transfer) as IDictionary<K, V>;
		}

		public static IntPtr ToLocalJniHandle (IDictionary<K, V> dictionary)
		{
			return dictionary == null ? IntPtr.Zero : JNIEnv.NewRef (new Dictionary<K, V> (dictionary));
		}
	}

	public partial class JavaArray<T> : Java.Lang.Object
	{
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return JNIEnv.Take (handle, transfer) as IList<T>;
		}
	}
}

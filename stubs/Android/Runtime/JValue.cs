// Part of the Android host stand-in: a JNI argument slot, read by JNIEnv according to the method's signature.
using System;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
	[StructLayout (LayoutKind.Explicit)]
	public partial struct JValue
	{
		[FieldOffset (0)] int i;
		[FieldOffset (0)] long j;
		[FieldOffset (0)] IntPtr l;

		public JValue (bool value) : this () { i = value ? 1 : 0; }
		public JValue (int value) : this () { i = value; }
		public JValue (long value) : this () { j = value; }
		public JValue (IntPtr value) : this () { l = value; }
		public JValue (IJavaObject value) : this () { l = value == null ? IntPtr.Zero : value.Handle; }

		public IntPtr L { get { return l; } }
		internal int I { get { return i; } }
		internal long J { get { return j; } }
	}
}

// Part of the Android host stand-in: the base of bound Java enums.
using System;
using Android.Runtime;

namespace Java.Lang
{
	public abstract partial class Enum : Object
	{
		protected Enum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

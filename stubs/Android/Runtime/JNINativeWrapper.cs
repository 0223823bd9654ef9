// Part of the Android host stand-in: no Java calls back into managed code, so delegates stay as they are.
using System;

namespace Android.Runtime
{
	public static partial class JNINativeWrapper
	{
		public static Delegate CreateDelegate (Delegate dlg)
		{
			return dlg;
		}
	}
}

// Part of the Android host stand-in: java.lang.Object, the base of every host object.
using System;

namespace Java.Lang
{
	public partial class Object : IDisposable
	{
		public void Dispose ()
		{
			Dispose (true);
		}

		protected virtual void Dispose (bool disposing)
		{
		}
	}
}

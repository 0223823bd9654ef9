// Stand-in for Android.OS (Mono.Android): bundles, build version, external storage, binders, parcelables and wake locks.
using System.Collections.Generic;

namespace Android.OS
{
	public enum BuildVersionCodes
	{
		Lollipop = 21
	}

	[System.Flags]
	public enum WakeLockFlags
	{
		ScreenDim = 6
	}

	public partial interface IBinder
	{
	}

	public partial class Binder : Java.Lang.Object, IBinder
	{
		public Binder ()
		{
		}
	}

	public partial interface IParcelable
	{
	}

	public sealed partial class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public Bundle ()
		{
		}

		public bool ContainsKey (string key)
		{
			return values.ContainsKey (key);
		}

		public bool GetBoolean (string key)
		{
			object value;
			return values.TryGetValue (key, out value) && value is bool && (bool)value;
		}

		public int GetInt (string key)
		{
			object value;
			return values.TryGetValue (key, out value) && value is int ? (int)value : 0;
		}

		public void PutBoolean (string key, bool value)
		{
			values [key] = value;
		}

		public void PutInt (string key, int value)
		{
			values [key] = value;
		}
	}

	public partial class Build : Java.Lang.Object
	{
		public partial class VERSION : Java.Lang.Object
		{
			public static BuildVersionCodes SdkInt { get { return BuildVersionCodes.Lollipop; } }
		}
	}

	public partial class Environment : Java.Lang.Object
	{
		public static Java.IO.File ExternalStorageDirectory {
			get { return new Java.IO.File (System.IO.Path.Combine (System.Environment.GetFolderPath (System.Environment.SpecialFolder.UserProfile), "sdcard")); }
		}
	}

	public sealed partial class PowerManager : Java.Lang.Object
	{
		internal PowerManager ()
		{
		}

		public WakeLock NewWakeLock (WakeLockFlags levelAndFlags, string tag)
		{
			return new WakeLock ();
		}

		public sealed partial class WakeLock : Java.Lang.Object
		{
			internal WakeLock ()
			{
			}

			public bool IsHeld { get; private set; }

			public void Acquire ()
			{
				IsHeld = true;
			}

			public void Release ()
			{
				IsHeld = false;
			}
		}
	}

	public partial class Handler
	{
		public Handler () : this (Looper.MainLooper)
		{
		}

		public bool PostDelayed (Java.Lang.IRunnable r, long delayMillis)
		{
			return PostDelayed (r.Run, delayMillis);
		}
	}
}

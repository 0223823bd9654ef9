// Stand-in for Android.Content.PM (Mono.Android): the package manager of a device on which only this app is installed, its version from its manifest.
using System.Collections.Generic;
using Android.Graphics.Drawables;

namespace Android.Content.PM
{
	public enum LaunchMode
	{
		SingleTop = 1
	}

	public enum ScreenOrientation
	{
		Portrait = 1
	}

	[System.Flags]
	public enum PackageInfoFlags
	{
		Activities = 1
	}

	public partial class PackageManager : Java.Lang.Object
	{
		internal PackageManager ()
		{
		}

		public PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags)
		{
			// Any package name gets this app's version here. Android throws NameNotFoundException
			// for a package that is not installed.
			return new PackageInfo { PackageName = packageName, VersionName = (string)Android.App.ActivityThread.Manifest.Attribute (System.Xml.Linq.XName.Get ("versionName", Res.Resources.AndroidNs)) };
		}

		public IList<ResolveInfo> QueryIntentActivities (Intent intent, PackageInfoFlags flags)
		{
			return new List<ResolveInfo> ();
		}

		public Drawable GetApplicationIcon (string packageName)
		{
			return new ColorDrawable ();
		}
	}

	public partial class PackageInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
		public string VersionName { get; set; }
	}

	public partial class ResolveInfo : Java.Lang.Object
	{
		public ActivityInfo ActivityInfo { get; set; }
	}

	public partial class ActivityInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
		public string Name { get; set; }

		public string LoadLabel (PackageManager pm)
		{
			return Name;
		}
	}
}

// Stand-in for Android.Views.Window, IWindowManager and Display (Mono.Android): an activity's window holds its view tree.
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
	[System.Flags]
	public enum SoftInput
	{
		StateAlwaysHidden = 3,
		AdjustResize = 16
	}

	public partial class Window : Java.Lang.Object
	{
		public const int IdAndroidContent = 16908290;

		public Window (Context context)
		{
			Context = context;
			var content = new FrameLayout (context) { Id = IdAndroidContent };
			var decor = new FrameLayout (context);
			decor.AddView (content);
			DecorView = decor;
		}

		public Context Context { get; private set; }
		public View DecorView { get; private set; }
		public View CurrentFocus { get { return DecorView.FindFocus (); } }

		ViewGroup ContentParent { get { return (ViewGroup)DecorView.FindViewById (IdAndroidContent); } }

		public void SetContentView (int layoutResID)
		{
			ContentParent.RemoveAllViews ();
			LayoutInflater.From (Context).Inflate (layoutResID, ContentParent, true);
		}

		public void SetContentView (View view)
		{
			ContentParent.RemoveAllViews ();
			// A view with layout parameters keeps them here; Android gives it match_parent in both
			// directions.
			ContentParent.AddView (view);
		}
	}

	public partial interface IWindowManager
	{
		Display DefaultDisplay { get; }
	}

	internal class WindowManager : Java.Lang.Object, IWindowManager
	{
		public Display DefaultDisplay { get; } = new Display ();
	}

	public partial class Display : Java.Lang.Object
	{
		internal Display ()
		{
		}

		public void GetMetrics (DisplayMetrics outMetrics)
		{
			var metrics = Android.Content.Res.Resources.System.DisplayMetrics;
			outMetrics.WidthPixels = metrics.WidthPixels;
			outMetrics.HeightPixels = metrics.HeightPixels;
			outMetrics.Density = metrics.Density;
			outMetrics.ScaledDensity = metrics.ScaledDensity;
		}
	}
}

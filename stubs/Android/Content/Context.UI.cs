// Stand-in for the parts of Android.Content.Context (Mono.Android) that the screens use: resources, assets, packages and system services.
using System;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Content
{
	public abstract partial class Context
	{
		public const string InputMethodService = "input_method";
		public const string LayoutInflaterService = "layout_inflater";
		public const string PowerService = "power";
		public const string WindowService = "window";

		public abstract AssetManager Assets { get; }
		public abstract Resources Resources { get; }
		public abstract PackageManager PackageManager { get; }
		public abstract string PackageName { get; }
		public abstract Java.Lang.Object GetSystemService (string name);

		public TypedArray ObtainStyledAttributes (IAttributeSet set, int[] attrs)
		{
			return new TypedArray (set, attrs);
		}

		public void StartActivity (Type type)
		{
			StartActivity (new Intent (this, type));
		}
	}

	public partial class ContextWrapper
	{
		static readonly AssetManager assets = new AssetManager ();
		static readonly PackageManager packageManager = new PackageManager ();

		public override AssetManager Assets {
			get { return BaseContext != null ? BaseContext.Assets : assets; }
		}

		public override Resources Resources {
			get { return BaseContext != null ? BaseContext.Resources : Resources.System; }
		}

		public override PackageManager PackageManager {
			get { return BaseContext != null ? BaseContext.PackageManager : packageManager; }
		}

		public override string PackageName {
			get { return BaseContext != null ? BaseContext.PackageName : Android.App.ActivityThread.PackageName; }
		}

		public override Java.Lang.Object GetSystemService (string name)
		{
			// With no base context, these members fall back to shared or freshly made objects.
			// Android's ContextWrapper calls straight into its base and fails when that base is
			// null.
			if (BaseContext != null)
				return BaseContext.GetSystemService (name);
			switch (name) {
			case LayoutInflaterService:
				return LayoutInflater.From (this);
			case InputMethodService:
				return new InputMethodManager ();
			case PowerService:
				return new PowerManager ();
			case WindowService:
				return new WindowManager ();
			}
			return null;
		}
	}
}

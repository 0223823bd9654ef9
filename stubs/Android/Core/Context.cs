// Part of the Android host stand-in: Context and its wrappers, through which the app reaches the host.
using System;

namespace Android.Content
{
	public abstract partial class Context : Java.Lang.Object
	{
		public abstract Context ApplicationContext { get; }

		public abstract ISharedPreferences GetSharedPreferences (string name, FileCreationMode mode);

		public abstract void StartActivity (Intent intent);
	}

	/// <summary>
	/// Hands every call to its base context; with none, it is the application context itself.
	/// </summary>
	public partial class ContextWrapper : Context
	{
		protected ContextWrapper ()
		{
		}

		public ContextWrapper (Context @base)
		{
			BaseContext = @base;
		}

		public virtual Context BaseContext { get; private set; }

		public override Context ApplicationContext {
			get { return BaseContext != null ? BaseContext.ApplicationContext : this; }
		}

		public override ISharedPreferences GetSharedPreferences (string name, FileCreationMode mode)
		{
			return SharedPreferences.Open (name);
		}

		public override void StartActivity (Intent intent)
		{
			if (BaseContext != null)
				BaseContext.StartActivity (intent);
			else
				OnStartActivity (intent);
		}

		// The device stand-in starts the activity.
		partial void OnStartActivity (Intent intent);
	}
}

namespace Android.Views
{
	public partial class ContextThemeWrapper : Android.Content.ContextWrapper
	{
		public ContextThemeWrapper ()
		{
		}
	}
}

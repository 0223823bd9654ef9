// Stand-in for the parts of Android.App.Activity (Mono.Android) that the screens use: window, views, lifecycle callbacks and the main thread.
using System;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
	public partial class Activity
	{
		Window window;
		LayoutInflater layoutInflater;
		IWindowManager windowManager;

		public Window Window { get { return window ?? (window = new Window (this)); } }
		public IWindowManager WindowManager { get { return windowManager ?? (windowManager = new Android.Views.WindowManager ()); } }
		public LayoutInflater LayoutInflater { get { return layoutInflater ?? (layoutInflater = LayoutInflater.From (this)); } }
		public View CurrentFocus { get { return Window.CurrentFocus; } }
		public bool IsTaskRoot { get { return ActivityThread.Activities.Count > 0 && ActivityThread.Activities [0] == this; } }

		public override Java.Lang.Object GetSystemService (string name)
		{
			if (name == LayoutInflaterService)
				return LayoutInflater;
			if (name == WindowService)
				return (Java.Lang.Object)WindowManager;
			return base.GetSystemService (name);
		}

		public virtual void SetContentView (int layoutResID)
		{
			Window.SetContentView (layoutResID);
		}

		public virtual void SetContentView (View view)
		{
			Window.SetContentView (view);
		}

		public View FindViewById (int id)
		{
			return Window.DecorView.FindViewById (id);
		}

		public T FindViewById<T> (int id) where T : View
		{
			return Window.DecorView.FindViewById<T> (id);
		}

		/// <summary>
		/// Always posts the action, unlike Android, which runs it at once when called on the UI
		/// thread.
		/// </summary>
		public void RunOnUiThread (Action action)
		{
			new Handler (Looper.MainLooper).Post (action);
		}

		/// <summary>
		/// These lifecycle methods have empty bodies. On Android the base versions do work, and an
		/// override that skips calling them makes the activity fail.
		/// </summary>
		protected virtual void OnCreate (Bundle savedInstanceState)
		{
		}

		protected virtual void OnStart ()
		{
		}

		protected virtual void OnResume ()
		{
		}

		protected virtual void OnPostResume ()
		{
		}

		protected virtual void OnPause ()
		{
		}

		protected virtual void OnStop ()
		{
		}

		protected virtual void OnDestroy ()
		{
		}

		protected virtual void OnNewIntent (Intent intent)
		{
		}

		protected virtual void OnSaveInstanceState (Bundle outState)
		{
		}

		protected virtual void OnRestoreInstanceState (Bundle savedInstanceState)
		{
		}

		public virtual void OnBackPressed ()
		{
			Finish ();
		}
	}
}

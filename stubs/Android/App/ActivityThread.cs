// Part of the Android host stand-in: the app's process as the system runs it (its application, resources and manifest, the activities of its one task in Android's lifecycle order, shown dialogs, intents handed on to other apps); the device stand-in drives it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.OS;

namespace Android.App
{
	public partial class Application : ContextWrapper
	{
		public Application ()
		{
		}
	}

	public static class ActivityThread
	{
		// The other apps on this device: a browser and a share target.
		static readonly string[] outsideSchemes = { "http", "https" };
		static readonly Handler main = new Handler (Looper.MainLooper);
		static readonly List<Activity> activities = new List<Activity> ();
		static readonly List<Dialog> dialogs = new List<Dialog> ();
		internal static Assembly App { get; private set; }

		public static Application Application { get; private set; }
		public static string PackageName { get; private set; } = "app";
		internal static XElement Manifest { get; private set; }

		/// <summary>
		/// Raised, on the caller's thread, with each intent that another app takes.
		/// </summary>
		public static event Action<Intent> HandedOn;

		/// <summary>
		/// The activities of the task, the one in front last; read them on the main thread.
		/// </summary>
		public static IList<Activity> Activities { get { return activities; } }

		public static IList<Dialog> Dialogs {
			get { lock (dialogs) return dialogs.ToList (); }
		}

		/// <summary>
		/// Starts the app's process: appFolder holds its AndroidManifest.xml and Resources/, and
		/// resourceClass is the Resource class that aapt's ids became.
		/// </summary>
		public static Application Attach (string appFolder, Type resourceClass)
		{
			App = resourceClass.Assembly;
			PackageName = (string)(Manifest = XElement.Load (Path.Combine (appFolder, "AndroidManifest.xml"))).Attribute ("package");
			Resources.Load (Path.Combine (appFolder, "Resources"), resourceClass);
			// The app's folder on external storage, which the system makes for it.
			Directory.CreateDirectory (Path.Combine (Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, "Android", "data", PackageName));
			return Application = new Application ();
		}

		/// <summary>
		/// The activity that the intent names, one of the app's whose filter takes its scheme, or
		/// another app's; with none, the caller gets ActivityNotFoundException, as on a phone.
		/// </summary>
		internal static void StartActivity (Intent intent)
		{
			var type = intent.ComponentType;
			var scheme = intent.Data != null ? intent.Data.Scheme : null;
			if (type == null && scheme != null)
				type = App.GetTypes ().FirstOrDefault (t => t.GetCustomAttributes<IntentFilterAttribute> ().Any (f => f.DataScheme == scheme && f.Actions.Contains (intent.Action)));
			if (type != null)
				main.Post (() => Launch (type, intent));
			else if (intent.Action == Intent.ActionSend || outsideSchemes.Contains (scheme))
				HandedOn?.Invoke (intent);
			else
				throw new ActivityNotFoundException ("No Activity found to handle " + intent);
		}

		static void Launch (Type type, Intent intent)
		{
			if ((intent.Flags & ActivityFlags.ClearTask) != 0)
				foreach (var old in activities.ToArray ())
					Remove (old);
			var previous = activities.LastOrDefault ();
			if (previous != null)
				previous.MoveTo (Activity.Started);
			var activity = (Activity)Activator.CreateInstance (type);
			activity.Attach (Application, intent);
			activities.Add (activity);
			activity.MoveTo (Activity.Resumed);
			if (previous != null)
				previous.MoveTo (Activity.Created);
		}

		internal static void Finish (Activity activity)
		{
			main.Post (() => Remove (activity));
		}

		// The activity below comes to the front before the finished one stops, as on Android.
		static void Remove (Activity activity)
		{
			if (!activities.Contains (activity))
				return;
			bool front = activity == activities.Last ();
			if (activity.State == Activity.Resumed)
				activity.MoveTo (Activity.Started);
			activities.Remove (activity);
			if (front && activities.Count > 0)
				activities.Last ().MoveTo (Activity.Resumed);
			activity.MoveTo (Activity.None);
			// Its dialogs' windows go with it, as Android removes a leaked window.
			lock (dialogs)
				dialogs.RemoveAll (dialog => dialog.Context == activity);
		}

		/// <summary>
		/// The back key: it cancels a cancelable dialog in front, or else goes to the activity, if any.
		/// </summary>
		public static void Back ()
		{
			var dialog = Dialogs.LastOrDefault ();
			if (dialog == null)
				activities.LastOrDefault ()?.OnBackPressed ();
			else if (dialog.Cancelable)
				dialog.Dismiss ();
		}

		internal static void Show (Dialog dialog, bool showing)
		{
			lock (dialogs) {
				dialogs.Remove (dialog);
				if (showing)
					dialogs.Add (dialog);
			}
		}
	}

	public partial class Activity
	{
		internal const int None = 0, Created = 1, Started = 2, Resumed = 3;

		internal int State;

		public bool IsFinishing { get; private set; }

		internal void Attach (Context @base, Intent intent)
		{
			AttachBaseContext (@base);
			Intent = intent;
		}

		partial void OnFinish ()
		{
			if (IsFinishing)
				return;
			IsFinishing = true;
			ActivityThread.Finish (this);
		}

		/// <summary>
		/// Runs the lifecycle callbacks from the current state to the given one, in Android's
		/// order, and takes the fragments along; an activity that finishes in OnCreate is not
		/// started.
		/// </summary>
		internal void MoveTo (int state)
		{
			while (State < state && !(IsFinishing && State == Created)) {
				switch (State) {
				case None:
					OnCreate (null);
					break;
				case Created:
					OnStart ();
					break;
				case Started:
					OnResume ();
					OnPostResume ();
					break;
				}
				State++;
				DispatchFragments (State);
			}
			while (State > state) {
				DispatchFragments (State - 1);
				switch (State--) {
				case Resumed:
					OnPause ();
					break;
				case Started:
					OnStop ();
					break;
				case Created:
					OnDestroy ();
					break;
				}
			}
		}

		internal virtual void DispatchFragments (int state)
		{
		}
	}
}

namespace Android.Content
{
	public partial class ActivityNotFoundException : Java.Lang.Throwable
	{
		readonly string message;

		public ActivityNotFoundException (string message) : base (IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			this.message = message;
		}

		public override string Message {
			get { return message; }
		}
	}

	public partial class ContextWrapper
	{
		protected virtual void AttachBaseContext (Context @base)
		{
			BaseContext = @base;
		}

		partial void OnStartActivity (Intent intent)
		{
			Android.App.ActivityThread.StartActivity (intent);
		}
	}

	public partial class Intent
	{
		internal System.Type ComponentType { get { return _componentType; } }

		public override string ToString ()
		{
			return string.Join (" ", new [] { Action, Data != null ? Data.ToString () : null, mimeType }.Concat (_extras.Select (extra => extra.Key + "=" + extra.Value)).Where (part => part != null));
		}
	}
}

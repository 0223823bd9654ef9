// Stand-in for an Android device, doing the host's part only: it starts the app's launcher activity with the app's data folder as HOME, runs its main thread, prints the screen in front as text whenever it has changed and settled, and takes commands on standard input.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;

namespace Device
{
	public static class Program
	{
		const string Help = "Commands: tap ID [N], type ID TEXT, enter ID, item ID N, back, wait SECONDS, push JSON, quit (N counts from 0; a seek bar takes a number as TEXT; JSON is a Parse push with alert, badge, type and payload).";

		static readonly Handler main = new Handler (Looper.MainLooper);
		// The views on the screen by name, as last printed, a dialog's before the activity's.
		static readonly Dictionary<string, List<View>> onScreen = new Dictionary<string, List<View>> ();
		static string shown, last, command;

		/// <summary>
		/// The argument is the app's data folder (device-data by default), kept from one start to
		/// the next.
		/// </summary>
		public static int Main (string[] args)
		{
			// The app's files are in its HOME: the preferences in shared_prefs, the database in
			// Documents, the folder that Environment.SpecialFolder.Personal names.
			var data = Path.GetFullPath (args.Length > 0 ? args [0] : "device-data");
			Directory.CreateDirectory (Path.Combine (data, "Documents"));
			System.Environment.SetEnvironmentVariable ("HOME", data);

			var application = ActivityThread.Attach (Path.Combine (AppContext.BaseDirectory, "app"), typeof (App.Resource));
			ActivityThread.HandedOn += intent => Console.WriteLine ("Handed on to another app: " + intent + "\n");
			Android.Support.V4.App.NotificationManagerCompat.Posted += notification => Console.WriteLine ("Notification: " + Quote (notification.ContentText) + (notification.Number > 0 ? " (" + notification.Number + ")" : "") + "\n");
			var launcher = typeof (App.Resource).Assembly.GetTypes ().Single (type => type.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true);
			application.StartActivity (new Intent (application, launcher).SetAction (Intent.ActionMain).AddCategory (Intent.CategoryLauncher));
			Console.WriteLine (Help + "\n");

			var lines = new BlockingCollection<string> ();
			new Thread (() => {
				string line;
				while ((line = Console.ReadLine ()) != null)
					lines.Add (line);
				lines.CompleteAdding ();
			}) { IsBackground = true }.Start ();

			// A command waits until the screen has settled and been printed.
			while (true) {
				Refresh ();
				if (last != shown)
					Thread.Sleep (200);
				else if (lines.TryTake (out command, 200)) {
					if (!Execute (command.Trim ().Split (new [] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries)))
						return 0;
				} else if (lines.IsCompleted)
					return 0;
			}
		}

		static bool Execute (string[] words)
		{
			int number;
			var name = words.Length == 0 ? "" : words [0];
			if (name != "tap" && name != "type" && name != "enter" && name != "item")
				Echo ();
			switch (name) {
			case "quit":
				return false;
			case "back":
				OnMain (ActivityThread.Back);
				break;
			case "push":
				OnMain (() => Parse.ParsePush.Receive (command.Trim ().Substring (4).Trim ()));
				break;
			case "wait":
				var end = DateTime.UtcNow.AddSeconds (words.Length > 1 && int.TryParse (words [1], out number) ? number : 1);
				while (DateTime.UtcNow < end) {
					Thread.Sleep (200);
					Refresh ();
				}
				break;
			case "tap":
				var view = Find (words, words.Length > 2 && int.TryParse (words [2], out number) ? number : 0);
				if (view != null)
					OnMain (() => Tap (view));
				break;
			case "type":
				// Into a text field, or a number into a seek bar.
				var field = Find (words);
				var text = field as TextView;
				var bar = field as ProgressBar;
				if (text != null)
					OnMain (() => {
						text.RequestFocus ();
						text.Text = words.Length > 2 ? words [2] : "";
					});
				else if (bar != null && words.Length > 2 && int.TryParse (words [2], out number))
					OnMain (() => bar.Progress = number);
				break;
			case "enter":
				// The keyboard's action key, pressed in a text field.
				var input = Find (words) as TextView;
				if (input != null)
					OnMain (() => input.OnEditorAction (input.ImeOptions));
				break;
			case "item":
				var list = Find (words) as AdapterView;
				if (list == null || !int.TryParse (words.ElementAtOrDefault (2), out number))
					break;
				// A list's rows may still be loading: wait a while for the row.
				Func<bool> missing = () => !(list is Spinner) && OnMain (() => list.ChildCount) <= number;
				for (int i = 0; i < 50 && missing (); i++)
					Thread.Sleep (200);
				if (missing ())
					Console.WriteLine ("No row " + number + " in " + words [1] + ".\n");
				else
					OnMain (() => {
						if (list is Spinner)
							list.SetSelection (number);
						else
							list.PerformItemClick (list.GetChildAt (number), number, number);
					});
				break;
			default:
				Console.WriteLine (Help + "\n");
				break;
			}
			return true;
		}

		// A touch goes to the view and, if it is not clickable, on to its parents, as on a phone.
		static void Tap (View view)
		{
			for (var target = view; target != null; target = target.Parent as View)
				if (target.OnTouchEvent (MotionEvent.Obtain (0, 0, MotionEventActions.Down, 0, 0, MetaKeyStates.None))) {
					target.OnTouchEvent (MotionEvent.Obtain (0, 0, MotionEventActions.Up, 0, 0, MetaKeyStates.None));
					return;
				}
		}

		// The view named by the command's second word (the index-th of that name), waited for a while if the settled screen does not show it yet.
		static View Find (string[] words, int index = 0)
		{
			for (int i = 0; words.Length > 1 && i < 50; i++) {
				Refresh ();
				var view = last == shown ? OnMain (() => onScreen.GetValueOrDefault (words [1])?.ElementAtOrDefault (index)) : null;
				if (view != null) {
					Echo ();
					return view;
				}
				Thread.Sleep (200);
			}
			Echo ();
			Console.WriteLine ((words.Length > 1 ? "No " + words [1] + " on the screen. " : "") + Help + "\n");
			return null;
		}

		// Commands from a file or pipe are echoed where a user's typing would show, once the screen they act on is printed.
		static void Echo ()
		{
			if (Console.IsInputRedirected)
				Console.WriteLine ("> " + command);
		}

		static void Refresh ()
		{
			var screen = OnMain (Render);
			if (screen == last && screen != shown) {
				// The app's process stays on after its last screen has closed, so pushes still reach it.
				Console.WriteLine (screen == "" ? "The app has closed." : screen);
				shown = screen;
			}
			last = screen;
		}

		/// <summary>
		/// The activity in front with its visible views (id name, type, text), list rows, and the
		/// dialogs shown over it; empty when no activity is left.
		/// </summary>
		static string Render ()
		{
			onScreen.Clear ();
			var activity = ActivityThread.Activities.LastOrDefault ();
			if (activity == null)
				return "";
			var dialogs = new StringBuilder ();
			foreach (var dialog in ActivityThread.Dialogs.OfType<AlertDialog> ()) {
				dialogs.AppendLine ("-- dialog " + Quote (dialog.Title));
				if (dialog.Message != null)
					dialogs.AppendLine ("  " + Quote (dialog.Message));
				if (dialog.View != null)
					Render (dialog.View, 1, dialogs);
				Render (dialog.GetButton ((int)DialogButtonType.Positive), 1, dialogs, "positive");
				Render (dialog.GetButton ((int)DialogButtonType.Negative), 1, dialogs, "negative");
			}
			// A phone lays its window out at the display's size before it draws a frame.
			activity.Window.DecorView.Layout (0, 0, activity.Resources.DisplayMetrics.WidthPixels, activity.Resources.DisplayMetrics.HeightPixels);
			var text = new StringBuilder ("== " + activity.GetType ().Name + " " + Quote ((activity as AppCompatActivity)?.SupportActionBar.Title ?? activity.GetType ().GetCustomAttribute<ActivityAttribute> ()?.Label) + "\n");
			Render (activity.Window.DecorView, 0, text);
			return text.Append (dialogs).ToString ();
		}

		static void Render (View view, int depth, StringBuilder text, string name = null)
		{
			if (view == null || view.Visibility != ViewStates.Visible)
				return;
			if (name == null && view.Id != 0 && view.Id != Window.IdAndroidContent)
				name = view.Resources.GetResourceEntryName (view.Id);
			var label = view as TextView;
			if (name != null || label != null && label.Text != "") {
				text.Append (' ', depth * 2).Append (name ?? "-").Append (' ').Append (view.GetType ().Name);
				if (label != null && label.Text != "")
					text.Append (' ').Append (Quote (label.Text));
				if (label is EditText && label.Text == "" && label.Hint != null)
					text.Append (" hint ").Append (Quote (label.Hint));
				if (label != null && label.Error != null)
					text.Append (" error ").Append (Quote (label.Error));
				if (!view.Enabled)
					text.Append (" (disabled)");
				if (view.Selected)
					text.Append (" (selected)");
				text.AppendLine ();
				if (name != null)
					onScreen [name] = onScreen.GetValueOrDefault (name, new List<View> ()).Append (view).ToList ();
				depth++;
			}
			var group = view as ViewGroup;
			for (int i = 0; group != null && i < group.ChildCount; i++) {
				if (group is AdapterView)
					text.Append (' ', depth * 2).AppendLine ("[" + i + "]");
				Render (group.GetChildAt (i), group is AdapterView ? depth + 1 : depth, text);
			}
		}

		static string Quote (string text)
		{
			return text == null ? "" : "\"" + text.Replace ("\n", "\\n") + "\"";
		}

		static T OnMain<T> (Func<T> func)
		{
			var done = new TaskCompletionSource<T> ();
			main.Post (() => done.SetResult (func ()));
			return done.Task.Result;
		}

		static void OnMain (Action action)
		{
			OnMain (() => {
				action ();
				return true;
			});
		}
	}
}

// Stand-in for Android.Support.V4.App (support library): fragments, their managers and transactions, and the up-navigation task stack.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.Support.V4.App
{
	public partial class Fragment : Java.Lang.Object
	{
		FragmentManager childFragmentManager;

		public Fragment ()
		{
		}

		public FragmentActivity Activity { get; internal set; }
		public Bundle Arguments { get; set; }
		public View View { get; internal set; }
		public int Id { get; internal set; }
		public Context Context { get { return Activity; } }
		/// <summary>
		/// A fragment with no activity gets the system resources in this stub, whereas the support
		/// library throws IllegalStateException when the fragment is not attached.
		/// </summary>
		public Resources Resources { get { return Activity != null ? Activity.Resources : Resources.System; } }

		public FragmentManager ChildFragmentManager {
			get { return childFragmentManager ?? (childFragmentManager = new FragmentManager (() => Activity, this) { State = State }); }
		}

		internal int State;
		internal FragmentManager Manager;

		/// <summary>
		/// Runs the lifecycle callbacks from the current state to the given one (the states of
		/// Activity), in Android's order, and takes the child fragments along: the view is made
		/// and put into its container on create, and taken out on destroy.
		/// </summary>
		internal void MoveTo (int state)
		{
			while (State < state) {
				switch (State) {
				case 0:
					OnCreate (null);
					var container = Manager.Container (Id);
					View = OnCreateView (Activity.LayoutInflater, container, null);
					if (View != null)
						container.AddView (View);
					OnViewStateRestored (null);
					break;
				case 1:
					OnStart ();
					break;
				case 2:
					OnResume ();
					break;
				}
				State++;
				if (childFragmentManager != null)
					childFragmentManager.Dispatch (State);
			}
			while (State > state) {
				if (childFragmentManager != null)
					childFragmentManager.Dispatch (State - 1);
				switch (State--) {
				case 3:
					OnPause ();
					break;
				case 2:
					OnStop ();
					break;
				case 1:
					if (View != null && View.Parent is ViewGroup parent)
						parent.RemoveView (View);
					OnDestroy ();
					break;
				}
			}
		}

		public void StartActivity (Intent intent)
		{
			Activity.StartActivity (intent);
		}

		public virtual void OnCreate (Bundle savedInstanceState)
		{
		}

		public virtual View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return null;
		}

		public virtual void OnViewStateRestored (Bundle savedInstanceState)
		{
		}

		public virtual void OnStart ()
		{
		}

		public virtual void OnResume ()
		{
		}

		public virtual void OnPause ()
		{
		}

		public virtual void OnStop ()
		{
		}

		public virtual void OnDestroy ()
		{
		}

		public virtual void OnSaveInstanceState (Bundle outState)
		{
		}

		public virtual void OnActivityResult (int requestCode, int resultCode, Intent data)
		{
		}
	}

	public partial class FragmentActivity : Android.App.Activity
	{
		FragmentManager supportFragmentManager;

		public FragmentActivity ()
		{
		}

		public FragmentManager SupportFragmentManager {
			get { return supportFragmentManager ?? (supportFragmentManager = new FragmentManager (() => this, null) { State = State }); }
		}

		internal override void DispatchFragments (int state)
		{
			SupportFragmentManager.Dispatch (state);
		}
	}

	public partial class FragmentManager : Java.Lang.Object
	{
		readonly Func<FragmentActivity> host;
		readonly Fragment parent;
		readonly List<Fragment> fragments = new List<Fragment> ();
		readonly List<Action> pending = new List<Action> ();

		// The state of the activity or parent fragment that holds the fragments; they follow it.
		internal int State;

		internal FragmentManager (Func<FragmentActivity> host, Fragment parent)
		{
			this.host = host;
			this.parent = parent;
		}

		internal void Dispatch (int state)
		{
			ExecutePendingTransactions ();
			State = state;
			foreach (var fragment in fragments.ToArray ())
				fragment.MoveTo (state);
		}

		internal ViewGroup Container (int id)
		{
			return (ViewGroup)(parent != null ? parent.View.FindViewById (id) : host ().FindViewById (id));
		}

		public IList<Fragment> Fragments { get { return fragments; } }

		public FragmentTransaction BeginTransaction ()
		{
			return new FragmentTransaction (this);
		}

		// A commit runs on the main thread's next turn, or before the host's next lifecycle step.
		internal void Enqueue (IEnumerable<Action> operations)
		{
			pending.AddRange (operations);
			new Handler (Looper.MainLooper).Post (ExecutePendingTransactions);
		}

		void ExecutePendingTransactions ()
		{
			var operations = pending.ToArray ();
			pending.Clear ();
			foreach (var operation in operations)
				operation ();
		}

		internal void Replace (int containerViewId, Fragment fragment)
		{
			foreach (var replaced in fragments.FindAll (added => added.Id == containerViewId)) {
				fragments.Remove (replaced);
				replaced.MoveTo (0);
			}
			fragment.Id = containerViewId;
			fragment.Activity = host ();
			fragment.Manager = this;
			fragments.Add (fragment);
			fragment.MoveTo (State);
		}
	}

	public partial class FragmentTransaction : Java.Lang.Object
	{
		readonly FragmentManager manager;
		readonly List<Action> operations = new List<Action> ();

		internal FragmentTransaction (FragmentManager manager)
		{
			this.manager = manager;
		}

		public FragmentTransaction Replace (int containerViewId, Fragment fragment)
		{
			operations.Add (() => manager.Replace (containerViewId, fragment));
			return this;
		}

		public FragmentTransaction SetCustomAnimations (int enter, int exit)
		{
			// The enter and exit animations are ignored here, so replacing runs no transition; the
			// support library plays them on the fragments that the transaction adds and removes.
			return this;
		}

		public int Commit ()
		{
			manager.Enqueue (operations);
			operations.Clear ();
			return -1;
		}
	}

	public partial class TaskStackBuilder : Java.Lang.Object
	{
		readonly Context context;
		readonly List<Intent> intents = new List<Intent> ();

		TaskStackBuilder (Context context)
		{
			this.context = context;
		}

		public int IntentCount { get { return intents.Count; } }

		public static TaskStackBuilder Create (Context context)
		{
			return new TaskStackBuilder (context);
		}

		public TaskStackBuilder AddNextIntent (Intent nextIntent)
		{
			intents.Add (nextIntent);
			return this;
		}

		// The parents that the activities name in their attribute, the farthest first.
		public TaskStackBuilder AddParentStack (Java.Lang.Class sourceActivityClass)
		{
			int at = intents.Count;
			for (var parent = Parent (sourceActivityClass.Type); parent != null; parent = Parent (parent))
				intents.Insert (at, new Intent (context, parent));
			return this;
		}

		static Type Parent (Type activity)
		{
			var attribute = (Android.App.ActivityAttribute)Attribute.GetCustomAttribute (activity, typeof (Android.App.ActivityAttribute));
			return attribute != null ? attribute.ParentActivity : null;
		}

		// The stack replaces the task, as on Android.
		public void StartActivities ()
		{
			// With no intent added, this indexing throws ArgumentOutOfRangeException, where the
			// support library throws IllegalStateException; the intents are also started one by
			// one here rather than in a single call.
			intents [0].AddFlags (ActivityFlags.NewTask | ActivityFlags.ClearTask);
			foreach (var intent in intents)
				context.StartActivity (intent);
		}
	}
}

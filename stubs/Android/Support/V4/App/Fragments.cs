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
		public Resources Resources { get { return Activity != null ? Activity.Resources : Resources.System; } }

		public FragmentManager ChildFragmentManager {
			get { return childFragmentManager ?? (childFragmentManager = new FragmentManager (() => Activity)); }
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

		public virtual void UnregisterForContextMenu (View view)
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
			get { return supportFragmentManager ?? (supportFragmentManager = new FragmentManager (() => this)); }
		}
	}

	public partial class FragmentManager : Java.Lang.Object
	{
		readonly Func<FragmentActivity> host;
		readonly List<Fragment> fragments = new List<Fragment> ();

		internal FragmentManager (Func<FragmentActivity> host)
		{
			this.host = host;
		}

		public IList<Fragment> Fragments { get { return fragments; } }

		public FragmentTransaction BeginTransaction ()
		{
			return new FragmentTransaction (this);
		}

		internal void Replace (int containerViewId, Fragment fragment)
		{
			fragments.RemoveAll (added => added.Id == containerViewId);
			fragment.Id = containerViewId;
			fragment.Activity = host ();
			fragments.Add (fragment);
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
			return this;
		}

		public int Commit ()
		{
			foreach (var operation in operations)
				operation ();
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

		public TaskStackBuilder AddParentStack (Java.Lang.Class sourceActivityClass)
		{
			return this;
		}
	}
}

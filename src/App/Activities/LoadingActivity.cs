using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Android.Support.V4.App;
using App.Fragments;
using App.Core;

namespace App.Activities
{
	[Activity ( Label = "politbox", Icon = "@drawable/ic_launcher", MainLauncher = true, ScreenOrientation = ScreenOrientation.Portrait)]
	[IntentFilter(new[] {Android.Content.Intent.ActionView}, DataScheme = "politbox", Categories = new[] {Android.Content.Intent.CategoryBrowsable, Android.Content.Intent.CategoryDefault})]
	public class LoadingActivity : BaseActivity
	{
		public LoadingActivity ()
		{
		}

		// Launcher activity, also reached through the politbox URL scheme.
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			// Bail out if this is not the root of the tasks back stack
			// Prevents reopening the app after coming from the market or other app
			if(!IsTaskRoot) { // Android launched another instance of the root activity into an existing task.

				String action = Intent.Action;
				if(Intent.HasCategory(Intent.CategoryLauncher) && !string.IsNullOrEmpty(Intent.Action) && action == Intent.ActionMain) {
					Finish();
					return; // so the rest of the method does not execute.
				}
			}

			string hideAnimation = Intent.GetStringExtra("HideAnimation");
			bool showAnimation = true;
			// Any value of HideAnimation, even empty, turns the animation off; only a missing
			// extra keeps it on.
			if (hideAnimation != null)
				showAnimation = false;



			LoadingFragment loadingFragment = LoadingFragment.NewInstance (showAnimation);
			Android.Support.V4.App.FragmentTransaction fragmentTransaction = SupportFragmentManager.BeginTransaction ();
			fragmentTransaction.Replace (Resource.Id.content_frame, loadingFragment);
			fragmentTransaction.Commit ();
		}

		public void LaunchHomeActivity()
		{
			Intent homeIntent = new Intent(this, typeof(HomeActivity));
			// Finishing first keeps the loading screen out of the back stack; the fade replaces
			// the default transition.
			Finish ();
			StartActivity (homeIntent);
			OverridePendingTransition(Resource.Animation.fade_in, Resource.Animation.fade_out);
		}

		protected override int LayoutResource
		{
			get { return Resource.Layout.Main; }
		}
	}
}

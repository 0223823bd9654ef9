/*
 * Hosts ProfileFragment in the shared base layout under the localized profile title, with
 * HomeActivity as the up target. Each run of OnCreate replaces whatever fragment_body holds with a
 * new ProfileFragment.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using App.Core;
using App.Fragments;

namespace App.Activities
{
	/// <summary>
	/// Shows the user's profile; its edit button leads on to ProfileEditingActivity.
	/// </summary>
	[Activity (Label = "Profile", ParentActivity = typeof(HomeActivity), ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTop)]
	[MetaData ("android.support.PARENT_ACTIVITY", Value = "ch.syvotix.android.App.Activities.HomeActivity")]
	public class ProfileActivity : BaseActivity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			ActionBarTitle = ElectionStrings.Localize ("HomeButtonProfile");

			var fragment = new ProfileFragment ();
			var transaction = SupportFragmentManager.BeginTransaction ();
			transaction.Replace (Resource.Id.fragment_body, fragment);
			transaction.Commit ();
		}

		protected override int LayoutResource {
			get { return Resource.Layout.activity_base; }
		}
	}
}

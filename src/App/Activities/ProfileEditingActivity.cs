/*
 * Hosts profile editing: after the base setup, it sets a localized action bar title and puts a new
 * ProfileEditingFragment into the fragment_body container of the activity_base layout.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using App.Core;
using App.Fragments;
using Android.Support.V4.App;
using Android.Views;

namespace App.Activities
{
	[Activity(Label = "ProfileEditing", ParentActivity = typeof(HomeActivity),ScreenOrientation=ScreenOrientation.Portrait,LaunchMode=LaunchMode.SingleTop,WindowSoftInputMode = SoftInput.StateAlwaysHidden)]
	[MetaData("android.support.PARENT_ACTIVITY", Value = "ch.syvotix.android.App.Activities.HomeActivity")]
	public class ProfileEditingActivity : BaseActivity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			ActionBarTitle = ElectionStrings.Localize ("ProfileEditingTitle");

			var fragment = new ProfileEditingFragment ();
			Android.Support.V4.App.FragmentTransaction transaction = SupportFragmentManager.BeginTransaction();
			// Replace removes whatever fragment already sits in fragment_body, such as one
			// restored from the bundle, so only this new instance stays in the container.
			transaction.Replace(Resource.Id.fragment_body, fragment);
			transaction.Commit();
		}
		
		protected override int LayoutResource {
			get { return Resource.Layout.activity_base; }
		}
	}
}

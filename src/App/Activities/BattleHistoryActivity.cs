/*
 * Hosts BattleHistoryFragment in the shared base layout and holds no state of its own. OnCreate
 * sets the localized title and puts a new fragment into fragment_body, and up navigation returns
 * to BattleHomeActivity.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using App.Core;
using App.Fragments;

namespace App.Activities
{
	/// <summary>
	/// The list of the user's finished battles.
	/// </summary>
	[Activity (Label = "BattleHistory", ParentActivity = typeof(BattleHomeActivity), ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTop)]
	[MetaData ("android.support.PARENT_ACTIVITY", Value = "ch.syvotix.android.App.Activities.BattleHomeActivity")]
	public class BattleHistoryActivity : BaseActivity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			ActionBarTitle = ElectionStrings.Localize ("BattleHistoryTitle");

			var fragment = new BattleHistoryFragment ();
			var transaction = SupportFragmentManager.BeginTransaction ();
			// Replace rather than Add, so any fragment already in fragment_body is removed instead
			// of being stacked under the new one.
			transaction.Replace (Resource.Id.fragment_body, fragment);
			transaction.Commit ();
		}

		protected override int LayoutResource {
			get { return Resource.Layout.activity_base; }
		}
	}
}

/*
 * Hosts BattleSearchFragment under the localized search title, with BattleHomeActivity as parent.
 * AdjustResize in the activity attribute makes the window resize when the soft keyboard opens, so
 * the keyboard does not simply cover the layout.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using App.Core;
using App.Fragments;

namespace App.Activities
{
	/// <summary>
	/// Searching for an opponent by name.
	/// </summary>
	[Activity (Label = "BattleSearch", ParentActivity = typeof(BattleHomeActivity), ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTop, WindowSoftInputMode = SoftInput.AdjustResize)]
	[MetaData ("android.support.PARENT_ACTIVITY", Value = "ch.syvotix.android.App.Activities.BattleHomeActivity")]
	public class BattleSearchActivity : BaseActivity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			ActionBarTitle = ElectionStrings.Localize ("BattleSearchTitle");

			var fragment = new BattleSearchFragment ();
			var transaction = SupportFragmentManager.BeginTransaction ();
			transaction.Replace (Resource.Id.fragment_body, fragment);
			transaction.Commit ();
		}

		protected override int LayoutResource {
			get { return Resource.Layout.activity_base; }
		}
	}
}

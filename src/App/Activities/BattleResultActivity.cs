/*
 * Shows BattleResultFragment for a view model handed over through GlobalNavigation, under the
 * localized result title, with BattleHomeActivity as the up target.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using App.Core;
using App.Core.Debug;
using App.Core.ViewModel;
using App.Fragments;

namespace App.Activities
{
	/// <summary>
	/// The result of the battle just played. The view model comes through navigation; without it
	/// the screen closes.
	/// </summary>
	[Activity (Label = "BattleResult", ParentActivity = typeof(BattleHomeActivity), ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTop)]
	[MetaData ("android.support.PARENT_ACTIVITY", Value = "ch.syvotix.android.App.Activities.BattleHomeActivity")]
	public class BattleResultActivity : BaseActivity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			var battleResultViewModel = GlobalNavigation.GetParameter<BattleResultViewModel> (Intent);
			// The result cannot be rebuilt from intent extras, so without the parameter the
			// activity logs, finishes and returns. The return keeps the code below from reading
			// the null view model or adding a fragment.
			if (battleResultViewModel == null) {
				Log.Console ("Cannot recover navigation, killing activity!!!");
				Finish ();
				return;
			}

			ActionBarTitle = ElectionStrings.Localize ("QuizResultTitle");

			var fragment = BattleResultFragment.NewInstance (battleResultViewModel);
			var transaction = SupportFragmentManager.BeginTransaction ();
			transaction.Replace (Resource.Id.fragment_body, fragment);
			transaction.Commit ();
		}

		protected override int LayoutResource {
			get { return Resource.Layout.activity_base; }
		}
	}
}

/*
 * Opens battle home in the shared base layout. OnCreate first asks GlobalNavigation for a
 * BattleHomeViewModel and builds one from intent extras only when none was passed. It then picks
 * the title from IsChallengeView and hands the view model to BattleHomeFragment.NewInstance.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using App.Core;
using App.Core.ViewModel;
using App.Fragments;

namespace App.Activities
{
	/// <summary>
	/// Battle home, reached two ways: through navigation with a BattleHomeViewModel, or started
	/// directly with the extras "ShouldScrollToChallengesList" and "BattleHomeIsChallenge", from
	/// which a view model is made here.
	/// </summary>
	[Activity (Label = "BattleHome", ParentActivity = typeof(HomeActivity), ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTop)]
	[MetaData ("android.support.PARENT_ACTIVITY", Value = "ch.syvotix.android.App.Activities.HomeActivity")]
	public class BattleHomeActivity : BaseActivity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			var battleHomeViewModel = GlobalNavigation.GetParameter<BattleHomeViewModel> (Intent);
			if (battleHomeViewModel == null) {
				// The challenge flag is also the default for scrolling. An intent with only
				// BattleHomeIsChallenge set to true shows the challenge view and scrolls to the
				// list. An intent with neither extra gives the normal home with no scrolling.
				var isChallengeView = Intent.GetBooleanExtra ("BattleHomeIsChallenge", false);
				battleHomeViewModel = new BattleHomeViewModel {
					ScrollToChallenges = Intent.GetBooleanExtra ("ShouldScrollToChallengesList", isChallengeView),
					IsChallengeView = isChallengeView
				};
			}

			ActionBarTitle = ElectionStrings.Localize (battleHomeViewModel.IsChallengeView ? "HomeButtonChallenges" : "HomeButtonMultiPlayer");

			var fragment = BattleHomeFragment.NewInstance (battleHomeViewModel);
			var transaction = SupportFragmentManager.BeginTransaction ();
			transaction.Replace (Resource.Id.fragment_body, fragment);
			transaction.Commit ();
		}

		protected override int LayoutResource {
			get { return Resource.Layout.activity_base; }
		}
	}
}

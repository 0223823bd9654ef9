/*
 * Reuses TopicsFragment in ranking mode under the ranking title, with HomeActivity as parent.
 * Unlike the neighbouring activities it uses the Main layout and puts the fragment into
 * content_frame, so that layout must contain a view with that id.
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
	/// The topics list in ranking mode: choosing a topic opens its ranking.
	/// </summary>
	[Activity (Label = "RankingTopics", ParentActivity = typeof(HomeActivity),
		ScreenOrientation = ScreenOrientation.Portrait,
		LaunchMode = LaunchMode.SingleTop)]
	[MetaData ("android.support.PARENT_ACTIVITY", Value = "ch.syvotix.android.App.Activities.HomeActivity")]
	public class RankingTopicsActivity : BaseActivity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			ActionBarTitle = ElectionStrings.Localize ("RankingTitle");

			var frag = TopicsFragment.NewInstance (TopicsViewModel.TopicsMode.Ranking);

			var transaction = SupportFragmentManager.BeginTransaction ();
			transaction.Replace (Resource.Id.content_frame, frag);
			transaction.Commit ();
		}

		protected override int LayoutResource {
			get { return Resource.Layout.Main; }
		}
	}
}

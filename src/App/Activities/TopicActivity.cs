/*
 * Opens a single topic. It reads a TopicViewModel passed with the launching Intent, titles the
 * action bar with the topic's display name and hands the view model to a TopicFragment placed in
 * the content frame.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Support.V7.Widget.Helper;
using Android.Util;
using Android.Views;
using Android.Widget;
using App.Fragments;

using App.Core.ViewModel;
using App.Core.Model;
using App.Core.Debug;

namespace App.Activities
{
	/// <summary>
	/// ParentActivity and the support-library metadata both point up navigation at TopicsActivity.
	/// </summary>
	[Activity (ParentActivity = typeof(TopicsActivity),
		ScreenOrientation = ScreenOrientation.Portrait,
        LaunchMode = LaunchMode.SingleTop)]
	[MetaData ("android.support.PARENT_ACTIVITY", Value = "ch.syvotix.android.App.Activities.TopicsActivity")]
    public class TopicActivity : BaseActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
			base.OnCreate (bundle);

			Log.Console ("TopicActivity: OnCreate");

            // retrieve view model
            TopicViewModel topicViewModel = GlobalNavigation.GetParameter<TopicViewModel>(Intent);
            // Without the view model there is nothing to show, so the activity closes. The return
            // matters because Finish does not stop the rest of OnCreate from running.
            if (topicViewModel == null) {
				Log.Console ("Cannot recover navigation, killing activity!!!");
                Finish();
                return;
            }

            ActionBarTitle = topicViewModel.Model.DisplayName;

			var frag = TopicFragment.NewInstance (topicViewModel);

			var transaction = SupportFragmentManager.BeginTransaction ();
			transaction.Replace (App.Resource.Id.content_frame, frag);
			transaction.Commit ();
        }

        protected override int LayoutResource
        {
            get { return Resource.Layout.Main; }
        }
    }
}

/*
 * Shows the quiz-mode topic list in the content frame of the Main layout, under a localized title.
 * First creation and a SingleTop relaunch both build a fresh TopicsFragment through the same
 * helper.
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
using Android.Views;
using Android.Widget;
using Android.Support.V4.Media;
using Android.Content;

using App.Fragments;
using App.Helpers;
using Android.Runtime;
using App.Core.ViewModel;

namespace App.Activities
{
	[Activity (Label = "Topics", ParentActivity = typeof(HomeActivity),
		ScreenOrientation = ScreenOrientation.Portrait,
        LaunchMode = LaunchMode.SingleTop)]
	[MetaData ("android.support.PARENT_ACTIVITY", Value = "ch.syvotix.android.App.Activities.HomeActivity")]
    public class TopicsActivity : BaseActivity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			CreateAndDisplayFragment();
		}

        /// <summary>
        /// Because of SingleTop, a relaunch while this is on top arrives here instead of OnCreate.
        /// Rebuilding the fragment refreshes the list, and Replace keeps only one fragment in the
        /// frame.
        /// </summary>
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            CreateAndDisplayFragment();
        }

        private void CreateAndDisplayFragment()
        {
            // The title is looked up again on every build rather than kept from an earlier one.
            ActionBarTitle = Core.ElectionStrings.Localize ("TopicsTitle");

			// This screen always asks for the quiz mode.
			var frag = TopicsFragment.NewInstance (TopicsViewModel.TopicsMode.Quiz);

			var transaction = SupportFragmentManager.BeginTransaction ();
			transaction.Replace (Resource.Id.content_frame, frag);
			// Commit schedules the transaction rather than running it at once, so the fragment
			// appears on a later pass of the main thread.
			transaction.Commit ();
        }

        #region implemented abstract members of BaseActivity

        /// <summary>
        /// Main is the layout that holds content_frame, the container the fragment transaction
        /// targets.
        /// </summary>
        protected override int LayoutResource {
			get {
				return Resource.Layout.Main;
			} 
		}

		#endregion
	}
}

/*
 * Hosts a battle screen: the view model passed through navigation goes to a new BattleFragment
 * placed in the frame layout, and the activity finishes if no view model can be recovered. While
 * the screen is shown, notification messages are postponed and the back button does nothing.
 */
using System;
using Android.App;
using Android.OS;
using App.Core.ViewModel;
using App.Core.Notification;
using App.Core.Debug;
using Android.Content.PM;
using Ixsavik.Toolkit;
using App.Core;
using App.Fragments;
using App.Views;
using Android.Widget;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Content;

namespace App.Activities
{
    [Activity(Label = "Battle", LaunchMode = LaunchMode.SingleTop, ScreenOrientation = ScreenOrientation.Portrait, ParentActivity = (typeof(BattleHomeActivity)))]
    [MetaData("android.support.PARENT_ACTIVITY", Value="ch.politbox.android.App.Activities.BattleHomeActivity")]
    public class BattleActivity : BaseActivity
    {
        public BattleActivity()
        {
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            var battleViewModel = GlobalNavigation.GetParameter<BattleViewModel>(Intent);
            // Without a view model there is nothing to show, so the activity finishes itself, and
            // the return keeps the fragment transaction from running.
            if (battleViewModel == null)
            {
                Log.Console("Cannot recover navigation, killing activity!!!");
                Finish();
                return;
            }

            var fragment = BattleFragment.NewInstance(battleViewModel);

            var transaction = SupportFragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.frame_layout, fragment);
            transaction.Commit();
        }

        protected override void OnPostResume()
        {
            base.OnPostResume();
            // This is set after every resume, not only at creation, so postponing is restored
            // whenever the battle comes back to the foreground.
            NotificationManager.Instance.PostponeMessages = true;
        }

        #region BackPress

        public override void OnBackPressed()
        {
            // nothing is allowed during battle!
        }

        #endregion

        protected override int LayoutResource
        {
            get
            {
                return Resource.Layout.BattleActivity;
            }
        }
    }
}

/*
 * Shows the login screen: on creation the activity sets a localized title and puts a
 * LoginTabsFragment, built with a false argument, into the content frame of its layout.
 */
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using App.Core;
using GalaSoft.MvvmLight.Messaging;
using Android.Content.PM;
using Android.Views;

namespace App.Activities
{
    [Activity(Label = "Login", ScreenOrientation=ScreenOrientation.Portrait, WindowSoftInputMode=SoftInput.AdjustResize, LaunchMode=Android.Content.PM.LaunchMode.SingleTop)]
    public class LoginActivity : BaseActivity
    {
        #region Constructor

        public LoginActivity() : base()
        {
            
        }
            
        #endregion

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            ActionBarTitle = ElectionStrings.Localize("LoginTitle");

            App.Fragments.LoginTabsFragment loginTabsFragment = App.Fragments.LoginTabsFragment.NewInstance(false);
            Android.Support.V4.App.FragmentTransaction tx = SupportFragmentManager.BeginTransaction();
            // Replace rather than Add removes whatever fragment already sits in content_frame, so
            // only the new tabs fragment remains there.
            tx.Replace(Resource.Id.content_frame, loginTabsFragment);
            tx.Commit();
        }

        protected override int LayoutResource { get { return Resource.Layout.LoginActivityLayout; } }
    }
}

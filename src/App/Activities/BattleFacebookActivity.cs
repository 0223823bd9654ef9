/*
 * Hosts a BattleFacebookFragment in a portrait, single-top activity whose Up navigation leads to
 * BattleHomeActivity. OnCreate sets the localized title and then swaps the fragment into the body
 * container.
 */
using System;
using App.Core;
using App.Fragments;
using App.Core.ViewModel;
using App.Core.Debug;
using Android.Support.V4.App;
using Android.Content;
using System.Net.NetworkInformation;
using Android.OS;
using Android.App;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Ixsavik.Toolkit;
using Android.Util;

namespace App.Activities
{
    [Activity(Label = "BattleFacebook", ParentActivity = typeof(BattleHomeActivity), ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTop)]
    [MetaData("android.support.PARENT_ACTIVITY", Value="ch.syvotix.android.App.Activities.BattleHomeActivity")]
    public class BattleFacebookActivity : BaseActivity
    {
        protected override void OnCreate (Bundle bundle)
        {
            base.OnCreate (bundle);
            ActionBarTitle = ElectionStrings.Localize("BattleFacebookViewTitle");

            var fragment = new BattleFacebookFragment();
            var transaction = this.SupportFragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.body, fragment);
            transaction.Commit();
        }

        /// <summary>
        /// The layout named here must contain the Resource.Id.body container, because the Replace
        /// in OnCreate targets that id.
        /// </summary>
        protected override int LayoutResource
        {
            get { return Resource.Layout.BattleFacebookView; }
        }
    }
}

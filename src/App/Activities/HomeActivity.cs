/*
 * Shows the app's first screen. The activity sets a localized action bar title, turns off the up
 * button and places a new HomeFragment into the content frame of the Main layout, and that
 * fragment supplies all the visible content.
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
using App.Helpers;
using Android.Runtime;
using Android.Content;
using Android.Graphics;
using Ixsavik.Toolkit.Services;
using App.Views;

namespace App.Activities
{
	/// <summary>
	/// SingleTop means that a launch aimed at an instance already on top of the stack reuses that
	/// instance instead of stacking a second home screen.
	/// </summary>
	[Activity (Label = "Home", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize,  LaunchMode = LaunchMode.SingleTop)]
	public class HomeActivity : BaseActivity
	{
		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			ActionBarTitle = Core.ElectionStrings.Localize ("HomeTitle");

			SupportActionBar.SetDisplayHomeAsUpEnabled (false);
			SupportActionBar.SetHomeButtonEnabled (false);

			var homeFragment = new HomeFragment();

			var transaction = SupportFragmentManager.BeginTransaction ();
			transaction.Replace (App.Resource.Id.content_frame, homeFragment);
			transaction.Commit ();
		}

		#region implemented abstract members of BaseActivity

		protected override int LayoutResource {
			get {
				return Resource.Layout.Main;
			} 
		}

		#endregion
	}
}

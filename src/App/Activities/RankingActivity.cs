/*
 * Shows the ranking screen by recovering the ranking view model passed through navigation,
 * wrapping it in a ranking fragment and placing that fragment in the layout's content frame.
 */
using App.Core;using Android.App;using Android.Content;using Android.Content.PM;using Android.Widget;using Android.OS;using App.Core.ViewModel;using App.Fragments;using GalaSoft.MvvmLight.Messaging;using App.Adapters;using System.Collections.Generic;using App.Helpers;using Ixsavik.Language;using App.Views;using Android.Views;using Java.Lang;using Android.Text;using Android.Support.V4.App;using Android.Text.Method;using System.Threading;using App.Core.Model;

namespace App.Activities
{	
	/// <summary>
	/// SingleTop reuses an instance already on top of the stack, so OnCreate and its view model
	/// lookup do not run again for it.
	/// </summary>
	[Activity(Label = "Ranking", ScreenOrientation=ScreenOrientation.Portrait, LaunchMode = Android.Content.PM.LaunchMode.SingleTop)]
	public class RankingActivity : BaseActivity
	{
		public RankingActivity() : base()
		{
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate (bundle);

			ActionBarTitle = ElectionStrings.Localize ("RankingTitle");

			// The view model arrives through the navigation helper, not the intent extras; when it
			// cannot be recovered the screen closes instead of showing an empty ranking.
			var rankingViewModel = GlobalNavigation.GetParameter<RankingViewModel>(Intent);
			if (rankingViewModel == null)
			{
				Core.Debug.Log.Console ("Cannot recover navigation, killing activity!!!");
				Finish ();
				return;
			}

			var rankingFragment = RankingFragment.NewInstance (rankingViewModel);

			Android.Support.V4.App.FragmentTransaction transaction = this.SupportFragmentManager.BeginTransaction();

			// Replace rather than Add, so any fragment already in the frame is swapped out instead
			// of stacked.
			transaction.Replace(Resource.Id.ContentFrame, rankingFragment);

			// Commit schedules the transaction, so the fragment attaches after OnCreate returns
			// rather than immediately.
			transaction.Commit();
		}

		protected override int LayoutResource
		{
			get { return Resource.Layout.RankingActivity; }
		}
	}
}

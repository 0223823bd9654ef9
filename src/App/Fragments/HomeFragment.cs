/*
 * Drives the home screen's menu of buttons. The constructor attaches a HomeViewModel and the home
 * style schema to the base fragment. OnCreateView looks up the buttons and labels in the
 * FragmentHome layout, fills the labels with localized text and applies the base styles.
 * RegisterUIEventListeners and UnRegisterUIEventListeners attach and detach the click handlers as
 * a mirrored pair, and ViewModelToView refreshes the login/profile button and the new-challenges
 * flag from the current user and local storage. Clicks run view model navigation commands, start
 * activities directly, or open external apps and web pages.
 */
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Android.Content;

using App.Core.ViewModel;
using Ixsavik.Language;
using App.Activities;
using App.Helpers;
using Android.Net;

namespace App.Fragments
{
	public class HomeFragment : BaseFragment
	{

		private Views.HomeButton _topicQuizButton;
		private Views.HomeButton _battleModeButton;
		private Views.HomeButton _rankingButton;
		private Views.HomeButton _challengesButton;
		private Views.HomeButton _registerButton;
		private Views.HomeButton _shareButton;
		private LinearLayout _aboutButton;
		private Views.BaseTextView _registerTitle;
		private ImageView _registerImage;
		private ImageView _facebookButton;
		private ImageView _twitterButton;
		private ImageView _instagramButton;
		private ImageView _newFlagIcon;

		public HomeFragment ()
		{
			// These are set in the constructor, so the view model and styles exist before any view
			// is created. The HomeViewModel property below casts the base field back to its type.
			_viewModelBase = new HomeViewModel ();
			_baseStyles = App.Core.Styles.BaseStyles.GetHomeSchema();
		}

		public HomeViewModel HomeViewModel
		{
			get {return _viewModelBase as HomeViewModel; }
		}

		#region implemented abstract members of BaseFragment

		protected override int LayoutResource {
			get {
				return Resource.Layout.FragmentHome;
			}
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// Every lookup below searches the view returned by the base call.
			var view = base.OnCreateView (inflater, container, savedInstanceState);


			_topicQuizButton = view.FindViewById<Views.HomeButton>(Resource.Id.TopicQuizButton);
			_battleModeButton = view.FindViewById<Views.HomeButton>(Resource.Id.BattleModeButton);
			_rankingButton = view.FindViewById<Views.HomeButton>(Resource.Id.RankingButton);
			_challengesButton = view.FindViewById<Views.HomeButton>(Resource.Id.ChallengesButton);
			_registerButton = view.FindViewById<Views.HomeButton>(Resource.Id.RegisterButton);
			_shareButton = view.FindViewById<Views.HomeButton>(Resource.Id.ShareButton);
			_aboutButton = view.FindViewById<LinearLayout>(Resource.Id.AboutButton);

			var topicQuizLabel = view.FindViewById<Views.BaseTextView>(Resource.Id.HomeSoloText);
			topicQuizLabel.Text = App.Core.ElectionStrings.Localize ("HomeButtonSinglePlayer");

			var battleModeLabel = view.FindViewById<Views.BaseTextView>(Resource.Id.HomeDuoText);
			battleModeLabel.Text = App.Core.ElectionStrings.Localize ("HomeButtonMultiPlayer");

			var rankingLabel = view.FindViewById<Views.BaseTextView>(Resource.Id.HomeRankingText);
			rankingLabel.Text = App.Core.ElectionStrings.Localize ("HomeButtonRank");

			var challengesLabel = view.FindViewById<Views.BaseTextView>(Resource.Id.HomeChallengeText);
			challengesLabel.Text = App.Core.ElectionStrings.Localize ("HomeButtonChallenges");

			// The register title starts with the login text. ViewModelToView later switches it to
			// the profile text for a valid member.
			_registerTitle = view.FindViewById<Views.BaseTextView>(Resource.Id.HomeRegisterText);
			_registerTitle.Text = App.Core.ElectionStrings.Localize ("HomeButtonLogin");
			_registerImage = view.FindViewById<ImageView> (Resource.Id.RegisterButtonImage);

			var shareLabel = view.FindViewById<Views.BaseTextView>(Resource.Id.HomeShareText);
			shareLabel.Text = App.Core.ElectionStrings.Localize ("HomeShareTheApp");

			var aboutLabel = view.FindViewById<Views.BaseTextView>(Resource.Id.AboutButtonLabel);
			// The about label takes its text colour from the home schema.
			aboutLabel.SetTextColor(_baseStyles.ColorText.GetValue());
			aboutLabel.Text = App.Core.ElectionStrings.Localize ("HomeButtonAbout");

			_newFlagIcon = view.FindViewById<ImageView>(Resource.Id.HomeButtonNewFlag);

			_facebookButton = view.FindViewById<ImageView>(Resource.Id.FacebookButton);
			_twitterButton = view.FindViewById<ImageView>(Resource.Id.TwitterButton);
			_instagramButton = view.FindViewById<ImageView>(Resource.Id.InstagramButton);

			// Called only after every lookup has filled its field.
			InitBaseStyles ();

			return view;
		}

		#endregion

		/// <summary>
		/// Each handler added here has a matching removal in UnRegisterUIEventListeners. Keeping
		/// the two lists in step stops a handler from staying attached, or from being added twice
		/// when the pair runs again.
		/// </summary>
		public override void RegisterUIEventListeners ()
		{
			base.RegisterUIEventListeners ();

			_topicQuizButton.Click += _topicQuizButton_Click;
			_battleModeButton.Click += _battleModeButton_Click;
			_rankingButton.Click += _rankingButton_Click;
			_challengesButton.Click += _challengeModeButton_Click;
			_registerButton.Click += _registerButton_Click;
			_shareButton.Click += _shareButton_Click;
			_aboutButton.Click += _aboutButton_Click;

			_facebookButton.Click += facebookImageView_Click;
			_twitterButton.Click += twitterImageView_Click;
			_instagramButton.Click += instagramImageView_Click;
		}

		public override void UnRegisterUIEventListeners ()
		{
			base.UnRegisterUIEventListeners ();

			_topicQuizButton.Click -= _topicQuizButton_Click;
			_battleModeButton.Click -= _battleModeButton_Click;
			_rankingButton.Click -= _rankingButton_Click;
			_challengesButton.Click -= _challengeModeButton_Click;
			_registerButton.Click -= _registerButton_Click;
			_shareButton.Click -= _shareButton_Click;
			_aboutButton.Click -= _aboutButton_Click;

			_facebookButton.Click -= facebookImageView_Click;
			_twitterButton.Click -= twitterImageView_Click;
			_instagramButton.Click -= instagramImageView_Click;
		}

        public override void OnResume()
        {
            base.OnResume();

            // Reports the start screen to analytics on every resume, including returns from other
            // screens.
            App.Core.AnalyticsHelper.Instance.SendView("Start");
        }

		protected override void ViewModelToView ()
		{
			if (_viewModelBase == null) {
				return;
			}

			// A valid member sees the profile text and user icon; anyone else sees the login text
			// and register icon.
			if (_viewModelBase.CurrentUser.IsValidMember)
			{
				_registerTitle.Text = App.Core.ElectionStrings.Localize ("HomeButtonProfile");

				_registerImage.SetImageDrawable(
					Activity.Resources.GetDrawable(Resource.Drawable.user));
			}
			else {
				_registerTitle.Text = App.Core.ElectionStrings.Localize ("HomeButtonLogin");
				_registerImage.SetImageDrawable(Activity.Resources.GetDrawable(Resource.Drawable.register_syvotix));
			}

			// The flag reuses the localized new-topic image. When there are no new challenges it
			// is set to Invisible, so it still keeps its space in the layout.
			if (Core.LocalStorageHelper.GetHasNewChallengesFlag())
			{
				_newFlagIcon.SetImageResource(LocalizationHelper.GetNewTopicImageResourceId());
				_newFlagIcon.Visibility = ViewStates.Visible;
			}
			else
			{
				_newFlagIcon.Visibility = ViewStates.Invisible;
			}
		}

		private void _aboutButton_Click(object sender, EventArgs e)
		{
            // The about page opens through an ActionView intent, so any app that can view the web
            // link handles it.
            Core.AnalyticsHelper.Instance.SendView("AboutTheApp", string.Empty, string.Empty);

			var uri = Android.Net.Uri.Parse("http://www.syvotix.example/page/about/");
			var intent = new Intent(Intent.ActionView, uri);
			StartActivity(intent);
		}

		private void _shareButton_Click(object sender, EventArgs e)
		{
            // Shares a localized default message as plain text, and Android lets the user choose
            // the receiving app.
            Core.AnalyticsHelper.Instance.SendView("Share","ShareTheApp");

            Intent sendIntent = new Intent();
			sendIntent.SetAction(Intent.ActionSend);
			sendIntent.SetType("text/plain");
			sendIntent.PutExtra(Intent.ExtraText, Core.ElectionStrings.Localize("SocialMessageDefault"));
			StartActivity(sendIntent);
		}

		private void _topicQuizButton_Click(object sender, EventArgs e)
		{
			// Navigation runs through the view model command, which is called with no parameter.
			HomeViewModel.NavigateToTopicsCommand.Execute (null);
		}

		private void _battleModeButton_Click(object sender, EventArgs e)
		{
			// Battle mode and challenges both open BattleHomeActivity. They differ only in the two
			// extras, which are both false here and both true for challenges.
			var intent = new Intent(Activity, typeof(App.Activities.BattleHomeActivity));
			intent.PutExtra ("ShouldScrollToChallengesList", false);
			intent.PutExtra ("BattleHomeIsChallenge", false);
			Activity.StartActivity(intent);
			// Applies the same slide animations the navigation service is configured with, since
			// this launch does not go through that service.
			Activity.OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
		}

		private void _rankingButton_Click(object sender, EventArgs e)
		{
			HomeViewModel.NavigateToRankingCommand.Execute (null);
		}

		private void _challengeModeButton_Click(object sender, EventArgs e)
		{
			var intent = new Intent(Activity, typeof(App.Activities.BattleHomeActivity));
			intent.PutExtra ("ShouldScrollToChallengesList", true);
			intent.PutExtra ("BattleHomeIsChallenge", true);
			Activity.StartActivity(intent);
			Activity.OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
		}

		private void _registerButton_Click(object sender, EventArgs e)
		{
			HomeViewModel.NavigateToProfileCommand.Execute (null);
		}

		private void facebookImageView_Click(object sender, EventArgs e)
		{
            Core.AnalyticsHelper.Instance.SendView("Facebook");

            // The first intent targets the Facebook app's own URI scheme. When no app handles it,
            // StartActivity throws and the catch opens the public web page instead.
            try
			{
				StartActivity(new Intent (Intent.ActionView, Android.Net.Uri.Parse("fb://page/123456789012345")));
			}
			catch(Exception)
			{
				StartActivity(new Intent (Intent.ActionView, Android.Net.Uri.Parse("https://www.facebook.com/syvotix")));
			}
		}

		private void twitterImageView_Click(object sender, EventArgs e)
		{
            Core.AnalyticsHelper.Instance.SendView("Twitter");
   
            // Same pattern: the Twitter app's scheme first, the web profile on failure.
            try
			{
				StartActivity(new Intent (Intent.ActionView, Android.Net.Uri.Parse("twitter://user?screen_name=syvotix")));
			}
			catch(Exception)
			{
				StartActivity(new Intent (Intent.ActionView, Android.Net.Uri.Parse("https://www.twitter.com/syvotix")));
			}
		}

		private void instagramImageView_Click(object sender, EventArgs e)
		{
            Core.AnalyticsHelper.Instance.SendView("Instagram");

            // Same pattern for Instagram: app scheme first, web profile as fallback.
            try
			{
				StartActivity(new Intent (Intent.ActionView, Android.Net.Uri.Parse("instagram://user?username=syvotix")));
			}
			catch(Exception)
			{
				StartActivity(new Intent (Intent.ActionView, Android.Net.Uri.Parse("https://instagram.com/syvotix")));
			}
		}
	}
}

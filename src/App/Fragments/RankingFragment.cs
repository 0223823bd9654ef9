/*
 * Shows a ranking list with a row of filter buttons for a RankingViewModel, which it takes from
 * FragmentCache under the key "RankingViewModel". NewInstance stores the model there and the
 * constructor reads it back, so NewInstance must run first. OnCreateView finds and labels the
 * views, then InitBaseStyles tints them from the model's schema. ViewModelToView and
 * property-change notifications drive UpdateIsBusy, UpdateRanking and UpdateFilter. A filter click
 * writes RankingViewModel.Filter and reloads the data. UpdateFilter resets every button with
 * ClearFilter and then highlights the one that matches the current filter.
 */
using App.Core;
using App.Core.Model;
using App.Core.Styles;
using App.Core.ViewModel;
using System;
using App.Adapters;
using System.ComponentModel;

namespace App.Fragments
{
	using Activities;
	using Ixsavik.Toolkit;

	using Android.App;	
	using Android.Content;
	using Android.Graphics.Drawables;
	using Android.OS;
	using Android.Runtime;
	using Android.Util;
	using Android.Views;
	using Android.Widget;
	using Views;

	public class RankingFragment : BaseFragment
	{
		// Views
		private RelativeLayout _view;


		private ListView _listView;

		private ProgressBar _progressBar;

		private BaseTextView _filterBy;
		private NormalButton _allButtonFilter;
		private NormalButton _socialButtonFilter;
		private NormalButton _ageButtonFilter;
		private NormalButton _genderButtonFilter;
		private NormalButton _languageButtonFilter;
		private NormalButton _municipalityButtonFilter;
		private NormalButton _cantonButtonFilter;
		private NormalButton _expatButtonFilter;
		private LinearLayout _inviteFacebookFriendsLayout;
		private NormalButton _inviteFacebookFriends;


		/// <summary>
		/// One drawable, tinted with the active button color, that is shared by every button as its
		/// highlighted background and also marks the selected filter.
		/// </summary>
		private LayerDrawable _highlightedBackground;
		/// <summary>
		/// Each button gets its own drawable, loaded from the same resource and tinted with the
		/// normal button color. ClearFilter puts these back after a highlight.
		/// </summary>
		private LayerDrawable _allBackground;
		private LayerDrawable _genderBackground;
		private LayerDrawable _socialBackground;
		private LayerDrawable _ageBackground;
		private LayerDrawable _languageBackground;
		private LayerDrawable _municipalityBackground;
		private LayerDrawable _cantonBackground;
		private LayerDrawable _expatBackground;
		private LayerDrawable _facebookFriendsBackground;

		public RankingFragment ()
		{
			// This reads whatever model was last saved under the key. If nothing was saved, or the
			// entry is not a RankingViewModel, both fields stay null and most methods below return
			// early.
			_viewModelBase = FragmentCache.Instance.GetFragmentParameter("RankingViewModel") as RankingViewModel;
			_baseStyles = RankingViewModel != null? RankingViewModel.Model.GetSchema() : null;
		}

		public RankingViewModel RankingViewModel
		{
			get
			{
				return _viewModelBase as RankingViewModel;
			}
		}
			

		public static RankingFragment NewInstance(ViewModelBase viewModel)
		{
			FragmentCache.Instance.SaveFragmentParameter("RankingViewModel", viewModel);
			// The view model travels through FragmentCache, not through the Bundle. The Bundle
			// stays empty.
			return new RankingFragment { Arguments = new Bundle() };
		}
			

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// The views are looked up in the view returned by the base class, so every id used
			// below must exist in that view.
			var view = base.OnCreateView(inflater, container, savedInstanceState);

			// Views
			_view = view.FindViewById<RelativeLayout>(Resource.Id.view);
			_progressBar = view.FindViewById<ProgressBar> (Resource.Id.progressBar);
			_listView = view.FindViewById<ListView> (Resource.Id.listview);
			// Setting Divider to null removes the separator lines between ranking rows.
			_listView.Divider = null;

			_filterBy = view.FindViewById<BaseTextView> (Resource.Id.filterBy);
			_filterBy.Text = ElectionStrings.Localize("RankingFilterTitle");

			_allButtonFilter = view.FindViewById<NormalButton> (Resource.Id.filterAllButton);
			_allButtonFilter.Text = ElectionStrings.Localize("RankingFilterButtonAll");

			_socialButtonFilter = view.FindViewById<NormalButton> (Resource.Id.filterSocialButton);
			_socialButtonFilter.Text = ElectionStrings.Localize("RankingFilterButtonFacebook");

			_ageButtonFilter = view.FindViewById<NormalButton> (Resource.Id.filterAgeButton);
			_ageButtonFilter.Text = ElectionStrings.Localize("RankingFilterButtonAge");

			_genderButtonFilter = view.FindViewById<NormalButton> (Resource.Id.filterGenderButton);
			_genderButtonFilter.Text = ElectionStrings.Localize("RankingFilterButtonGender");

			_languageButtonFilter = view.FindViewById<NormalButton> (Resource.Id.filterLanguageButton);
			_languageButtonFilter.Text = ElectionStrings.Localize("RankingFilterButtonLanguage");

			_municipalityButtonFilter = view.FindViewById<NormalButton> (Resource.Id.filterMunicipalityButton);
			_municipalityButtonFilter.Text = ElectionStrings.Localize("RankingFilterButtonMunicipality");

			_cantonButtonFilter = view.FindViewById<NormalButton> (Resource.Id.filterCantonButton);
			_cantonButtonFilter.Text = ElectionStrings.Localize("RankingFilterButtonCanton");

			_expatButtonFilter = view.FindViewById<NormalButton> (Resource.Id.filterExpatButton);
			_expatButtonFilter.Text = ElectionStrings.Localize("RankingFilterButtonExpat");

			_inviteFacebookFriendsLayout = view.FindViewById<LinearLayout>(Resource.Id.filterInviteFriendsLayout);
			_inviteFacebookFriends = view.FindViewById<NormalButton>(Resource.Id.filterInviteFriendsButton);
			_inviteFacebookFriends.Text = ElectionStrings.Localize("BattleFacebookViewInviteFriendsButton");

			// Styling runs only after every field above is assigned, because InitBaseStyles writes
			// to these views.
			InitBaseStyles();
			return view;
		}

		public override void InitBaseStyles()
		{
			// Without a schema, no colors or background drawables are set, and the background
			// fields stay null.
			if (_baseStyles == null)
				return;

			base.InitBaseStyles();

			_view.SetBackgroundColor(_baseStyles.ColorBackgroundLayer.GetValue());
			_filterBy.SetTextColor(_baseStyles.ColorText.GetValue());
			_allBackground = Activity.Resources.GetDrawable(Resource.Drawable.cta_container_2) as LayerDrawable;
			var gradientDrawable = _allBackground.FindDrawableByLayerId(Resource.Id.cta_background_2) as GradientDrawable;
			gradientDrawable.SetColor(_baseStyles.ColorButtonBackground.GetValue().ToArgb());

			_socialBackground = Activity.Resources.GetDrawable(Resource.Drawable.cta_container_2) as LayerDrawable;
			gradientDrawable = _socialBackground.FindDrawableByLayerId(Resource.Id.cta_background_2) as GradientDrawable;
			gradientDrawable.SetColor(_baseStyles.ColorButtonBackground.GetValue().ToArgb());

			_ageBackground = Activity.Resources.GetDrawable(Resource.Drawable.cta_container_2) as LayerDrawable;
			gradientDrawable = _ageBackground.FindDrawableByLayerId(Resource.Id.cta_background_2) as GradientDrawable;
			gradientDrawable.SetColor(_baseStyles.ColorButtonBackground.GetValue().ToArgb());

			_genderBackground = Activity.Resources.GetDrawable(Resource.Drawable.cta_container_2) as LayerDrawable;
			gradientDrawable = _genderBackground.FindDrawableByLayerId(Resource.Id.cta_background_2) as GradientDrawable;
			gradientDrawable.SetColor(_baseStyles.ColorButtonBackground.GetValue().ToArgb());

			_languageBackground = Activity.Resources.GetDrawable(Resource.Drawable.cta_container_2) as LayerDrawable;
			gradientDrawable = _languageBackground.FindDrawableByLayerId(Resource.Id.cta_background_2) as GradientDrawable;
			gradientDrawable.SetColor(_baseStyles.ColorButtonBackground.GetValue().ToArgb());

			_municipalityBackground = Activity.Resources.GetDrawable(Resource.Drawable.cta_container_2) as LayerDrawable;
			gradientDrawable = _municipalityBackground.FindDrawableByLayerId(Resource.Id.cta_background_2) as GradientDrawable;
			gradientDrawable.SetColor(_baseStyles.ColorButtonBackground.GetValue().ToArgb());

			_cantonBackground = Activity.Resources.GetDrawable(Resource.Drawable.cta_container_2) as LayerDrawable;
			gradientDrawable = _cantonBackground.FindDrawableByLayerId(Resource.Id.cta_background_2) as GradientDrawable;
			gradientDrawable.SetColor(_baseStyles.ColorButtonBackground.GetValue().ToArgb());

			_expatBackground = Activity.Resources.GetDrawable(Resource.Drawable.cta_container_2) as LayerDrawable;
			gradientDrawable = _expatBackground.FindDrawableByLayerId(Resource.Id.cta_background_2) as GradientDrawable;
			gradientDrawable.SetColor(_baseStyles.ColorButtonBackground.GetValue().ToArgb());

			_facebookFriendsBackground = Activity.Resources.GetDrawable(Resource.Drawable.cta_container_2) as LayerDrawable;
			gradientDrawable = _facebookFriendsBackground.FindDrawableByLayerId(Resource.Id.cta_background_2) as GradientDrawable;
			gradientDrawable.SetColor(_baseStyles.ColorButtonBackground.GetValue().ToArgb());

			_highlightedBackground = Activity.Resources.GetDrawable(Resource.Drawable.cta_container_highlighted) as LayerDrawable;
			// The highlighted drawable has two separate gradient layers, a vertical and a
			// horizontal one, and each is tinted with the same active color.
			var gradientDrawableVertical = _highlightedBackground.FindDrawableByLayerId(Resource.Id.cta_background_vertical_highlighted) as GradientDrawable;
			gradientDrawableVertical.SetColor(_baseStyles.ColorButtonBackgroundActive.GetValue().ToArgb());
			var gradientDrawableHorizontal = _highlightedBackground.FindDrawableByLayerId(Resource.Id.cta_background_horizontal_highlighted) as GradientDrawable;
			gradientDrawableHorizontal.SetColor(_baseStyles.ColorButtonBackgroundActive.GetValue().ToArgb());

			_allButtonFilter.SetTextColor(_baseStyles.ColorButtonText.GetValue());
			_socialButtonFilter.SetTextColor(_baseStyles.ColorButtonText.GetValue());
			_ageButtonFilter.SetTextColor(_baseStyles.ColorButtonText.GetValue());
			_genderButtonFilter.SetTextColor(_baseStyles.ColorButtonText.GetValue());
			_languageButtonFilter.SetTextColor(_baseStyles.ColorButtonText.GetValue());
			_municipalityButtonFilter.SetTextColor(_baseStyles.ColorButtonText.GetValue());
			_cantonButtonFilter.SetTextColor(_baseStyles.ColorButtonText.GetValue());
			_expatButtonFilter.SetTextColor(_baseStyles.ColorButtonText.GetValue());
			_inviteFacebookFriends.SetTextColor(_baseStyles.ColorButtonText.GetValue());

			// Background is what shows now. NormalBackground and HighlightedBackground are the
			// NormalButton's stored states, and all three are set so that each button starts
			// unselected.
			_socialButtonFilter.Background = _socialBackground;
			_socialButtonFilter.NormalBackground = _socialBackground;
			_socialButtonFilter.HighlightedBackground = _highlightedBackground;

			_allButtonFilter.Background = _allBackground;
			_allButtonFilter.NormalBackground = _allBackground;
			_allButtonFilter.HighlightedBackground = _highlightedBackground;

			_ageButtonFilter.Background = _ageBackground;
			_ageButtonFilter.NormalBackground = _ageBackground;
			_ageButtonFilter.HighlightedBackground = _highlightedBackground;

			_genderButtonFilter.Background = _genderBackground;
			_genderButtonFilter.NormalBackground = _genderBackground;
			_genderButtonFilter.HighlightedBackground = _highlightedBackground;

			_languageButtonFilter.Background = _languageBackground;
			_languageButtonFilter.NormalBackground = _languageBackground;
			_languageButtonFilter.HighlightedBackground = _highlightedBackground;

			_municipalityButtonFilter.Background = _municipalityBackground;
			_municipalityButtonFilter.NormalBackground = _municipalityBackground;
			_municipalityButtonFilter.HighlightedBackground = _highlightedBackground;

			_cantonButtonFilter.Background = _cantonBackground;
			_cantonButtonFilter.NormalBackground = _cantonBackground;
			_cantonButtonFilter.HighlightedBackground = _highlightedBackground;

			_expatButtonFilter.Background = _expatBackground;
			_expatButtonFilter.NormalBackground = _expatBackground;
			_expatButtonFilter.HighlightedBackground = _highlightedBackground;

			_inviteFacebookFriends.Background = _facebookFriendsBackground;
			_inviteFacebookFriends.NormalBackground = _facebookFriendsBackground;
			_inviteFacebookFriends.HighlightedBackground = _highlightedBackground;
		}

		public override void RegisterUIEventListeners()
		{
			base.RegisterUIEventListeners();

			// If there is no view model, no click handlers are attached, because every handler
			// below writes to RankingViewModel.
			if (RankingViewModel == null)
				return;

			_allButtonFilter.Click += _allButtonFilter_Click;
			_socialButtonFilter.Click += _socialButtonFilter_Click;
			_ageButtonFilter.Click += _ageButtonFilter_Click;
			_genderButtonFilter.Click += _genderButtonFilter_Click;
			_languageButtonFilter.Click += _languageButtonFilter_Click;
			_municipalityButtonFilter.Click += _municipalityButtonFilter_Click;
			_expatButtonFilter.Click += _expatButtonFilter_Click;
			_cantonButtonFilter.Click += _cantonButtonFilter_Click;
			_inviteFacebookFriends.Click += _inviteFacebookFriends_Click;
		}

		public override void UnRegisterUIEventListeners()
		{
			base.UnRegisterUIEventListeners();

			// This list removes each handler that RegisterUIEventListeners added.
			_allButtonFilter.Click -= _allButtonFilter_Click;
			_socialButtonFilter.Click -= _socialButtonFilter_Click;
			_ageButtonFilter.Click -= _ageButtonFilter_Click;
			_genderButtonFilter.Click -= _genderButtonFilter_Click;
			_languageButtonFilter.Click -= _languageButtonFilter_Click;
			_municipalityButtonFilter.Click -= _municipalityButtonFilter_Click;
			_cantonButtonFilter.Click -= _cantonButtonFilter_Click;
			_expatButtonFilter.Click -= _expatButtonFilter_Click;
			_inviteFacebookFriends.Click -= _inviteFacebookFriends_Click;
		}

		public override void OnResume ()
		{
			base.OnResume();

			if (RankingViewModel == null)
				return;

			// The analytics view is sent on every resume, tagged with the model's name.
			AnalyticsHelper.Instance.SendView ("Ranking", RankingViewModel.Model.Name);

			if (_viewModelBase != null) {
				// A pending RetryCommand takes the place of a normal load and is cleared after it
				// runs, so it runs only once. Later resumes go back to LoadDataCommand.
				if (_viewModelBase.RetryCommand != null) {				
					_viewModelBase.RetryCommand.Execute (null);
					_viewModelBase.RetryCommand = null;
				} else {
					_viewModelBase.LoadDataCommand.Execute (null);
				}
			}
		}
			
		protected override void HandleViewModelPropertyChanged (object sender, PropertyChangedEventArgs e)
		{	
			base.HandleViewModelPropertyChanged (sender, e);

			// Properties other than these three are left to the base handler.
			if (e.PropertyName == ("IsBusy")) {
				UpdateIsBusy ();
			} else if (e.PropertyName == "Ranking") {
				UpdateRanking();
			} else if (e.PropertyName == "Filter") {
				UpdateFilter();
			}
		}

		protected override void ViewModelToView ()
		{
			if (RankingViewModel == null)
				return;

			((BaseActivity) Activity).ActionBarTitle = RankingViewModel.Model.Name;
			// Country visibility is set only here, not on property changes, so it reflects the
			// user's country each time the model is pushed to the view.
			UpdateExpatButton ();
			UpdateIsBusy ();
			UpdateRanking ();
			UpdateFilter ();
		}

		public override void ShowErrorMessage (StatusMessage message)
		{			
			if (ErrorView == null)
				return;

			// The error view is pushed 120 dp down, which on a screen with density 2 is 240 px.
			// The margin is set before the base call shows the message.
			var offset = (int) TypedValue.ApplyDimension(ComplexUnitType.Dip, 120, Activity.Resources.DisplayMetrics);
			// The error view's layout parameters are cast to RelativeLayout.LayoutParams before
			// the margin is set.
			var layoutParams = ErrorView.LayoutParameters as RelativeLayout.LayoutParams;
			layoutParams.SetMargins (0, offset, 0, 0);
				
			base.ShowErrorMessage (message);
		}
			
		private void UpdateExpatButton()
		{
			// Users whose country is "CH" see the canton and municipality filters and lose the
			// expat filter. Everyone else sees the opposite.
			if (User.CurrentUser.Country == "CH") {
				_expatButtonFilter.Visibility = ViewStates.Gone;
				_cantonButtonFilter.Visibility = _municipalityButtonFilter.Visibility = ViewStates.Visible;
			} else {
				_expatButtonFilter.Visibility = ViewStates.Visible;
				_cantonButtonFilter.Visibility = ViewStates.Gone;
				_municipalityButtonFilter.Visibility = ViewStates.Gone;
			}
		}

		private void UpdateIsBusy ()
		{
			if (RankingViewModel == null)
				return;

			// The progress bar is fully removed from the layout when not busy, rather than only
			// hidden.
			_progressBar.Visibility = RankingViewModel.IsBusy ? ViewStates.Visible : ViewStates.Gone;
		}

		private void UpdateRanking ()
		{
			if (RankingViewModel == null)
				return;

			var styles = RankingViewModel.Model.GetSchema ();
			// A new adapter is built on every ranking change from TopRanks, Ranking and the schema
			// styles. It replaces the old adapter rather than updating it.
			_listView.Adapter = new RanksAdapter(Activity, RankingViewModel.TopRanks, RankingViewModel.Ranking, styles);		
		}


		private void UpdateFilter()
		{
			if (RankingViewModel == null)
				return;

			// Resetting first guarantees that only one button is highlighted and that the invite
			// row is hidden unless the Facebook case shows it again.
			ClearFilter();
			switch (RankingViewModel.Filter) {
			case RankingViewModel.FilterTypes.All:
				_allButtonFilter.Background = _highlightedBackground;
				// NormalBackground is set along with Background, so the button's stored normal
				// state is the highlighted drawable while this filter is selected.
				_allButtonFilter.NormalBackground = _highlightedBackground;
				break;
			case RankingViewModel.FilterTypes.Facebook:
				_socialButtonFilter.Background = _highlightedBackground;
				_socialButtonFilter.NormalBackground = _highlightedBackground;
				// The invite-friends row is shown only under the Facebook filter.
				_inviteFacebookFriendsLayout.Visibility = ViewStates.Visible;
				break;
			case RankingViewModel.FilterTypes.Age:
				_ageButtonFilter.Background = _highlightedBackground;
				_ageButtonFilter.NormalBackground = _highlightedBackground;
				break;
			case RankingViewModel.FilterTypes.Gender:
				_genderButtonFilter.Background = _highlightedBackground;
				_genderButtonFilter.NormalBackground = _highlightedBackground;
				break;
			case RankingViewModel.FilterTypes.Language:
				_languageButtonFilter.Background = _highlightedBackground;
				_languageButtonFilter.NormalBackground = _highlightedBackground;
				break;
			case RankingViewModel.FilterTypes.Municipality:
				_municipalityButtonFilter.Background = _highlightedBackground;
				_municipalityButtonFilter.NormalBackground = _highlightedBackground;
				break;
			case RankingViewModel.FilterTypes.Canton:
				_cantonButtonFilter.Background = _highlightedBackground;
				_cantonButtonFilter.NormalBackground = _highlightedBackground;
				break;
			case RankingViewModel.FilterTypes.Expat:
				_expatButtonFilter.Background = _highlightedBackground;
				_expatButtonFilter.NormalBackground = _highlightedBackground;
				break;
			}
		}

		private void ClearFilter()
		{
			// Each filter button gets back its own tinted drawable, both as the current and as the
			// stored normal background. The invite button's background is left alone, and only its
			// container is hidden.
			_socialButtonFilter.NormalBackground = _socialBackground;
			_socialButtonFilter.Background = _socialBackground;
			_allButtonFilter.NormalBackground = _allBackground;
			_allButtonFilter.Background = _allBackground;
			_ageButtonFilter.NormalBackground = _ageBackground;
			_ageButtonFilter.Background = _ageBackground;
			_genderButtonFilter.NormalBackground = _genderBackground;
			_genderButtonFilter.Background = _genderBackground;
			_languageButtonFilter.NormalBackground = _languageBackground;
			_languageButtonFilter.Background = _languageBackground;
			_cantonButtonFilter.NormalBackground = _cantonBackground;
			_cantonButtonFilter.Background = _cantonBackground;
			_municipalityButtonFilter.NormalBackground = _municipalityBackground;
			_municipalityButtonFilter.Background = _municipalityBackground;
			_expatButtonFilter.NormalBackground = _expatBackground;
			_expatButtonFilter.Background = _expatBackground;
			_inviteFacebookFriendsLayout.Visibility = ViewStates.Gone;
		}
		#region Actions

		void _expatButtonFilter_Click (object sender, EventArgs e)
		{
			// Filter is assigned before LoadDataCommand executes, so the command runs with the new
			// filter already in place. Every filter handler below follows the same two steps.
			RankingViewModel.Filter = RankingViewModel.FilterTypes.Expat;
			RankingViewModel.LoadDataCommand.Execute (null);
		}

		void _cantonButtonFilter_Click (object sender, EventArgs e)
		{
			RankingViewModel.Filter = RankingViewModel.FilterTypes.Canton;
			RankingViewModel.LoadDataCommand.Execute (null);
		}

		void _municipalityButtonFilter_Click (object sender, EventArgs e)
		{
			RankingViewModel.Filter = RankingViewModel.FilterTypes.Municipality;
			RankingViewModel.LoadDataCommand.Execute (null);
		}

		void _languageButtonFilter_Click (object sender, EventArgs e)
		{
			RankingViewModel.Filter = RankingViewModel.FilterTypes.Language;
			RankingViewModel.LoadDataCommand.Execute (null);
		}

		void _genderButtonFilter_Click (object sender, EventArgs e)
		{
			RankingViewModel.Filter = RankingViewModel.FilterTypes.Gender;
			RankingViewModel.LoadDataCommand.Execute (null);
		}

		void _ageButtonFilter_Click (object sender, EventArgs e)
		{
			RankingViewModel.Filter = RankingViewModel.FilterTypes.Age;
			RankingViewModel.LoadDataCommand.Execute (null);
		}

		void _allButtonFilter_Click (object sender, EventArgs e)
		{
			RankingViewModel.Filter = RankingViewModel.FilterTypes.All;
			RankingViewModel.LoadDataCommand.Execute (null);
		}

		void _socialButtonFilter_Click (object sender, EventArgs e)
		{
			RankingViewModel.Filter = RankingViewModel.FilterTypes.Facebook;
			RankingViewModel.LoadDataCommand.Execute (null);
		}

		void _inviteFacebookFriends_Click (object sender, EventArgs e)
		{
			// The click is handed to HandleButtonInviteFriends.
			HandleButtonInviteFriends();
		}


		protected override void HandleErrorButtonCancel ()
		{
			// Cancelling the error closes the whole hosting activity, not only the error view.
			Activity.Finish ();
		}
		#endregion
			

		protected override int LayoutResource
		{
			get
			{
				// Gives the base fragment the ranking layout resource.
				return Resource.Layout._fragment_ranking;
			}
		}
	}
}

/*
 * Builds battle home from a BattleHomeViewModel handed over through FragmentCache. NewInstance
 * stores the view model under a fixed key before constructing the fragment, and the constructor
 * reads it back, so the fragment must be created through NewInstance. OnCreateView inflates a
 * header with four mode buttons and the challenges title and adds it to the challenges list, so
 * the header scrolls with the rows. OnResume starts a load. Changes to IsBusy and
 * BattleChallengeViewModels then update the progress bar, the adapter and the seen time. Each
 * button runs one navigation command of the view model.
 */
using System;
using System.ComponentModel;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using App.Adapters;
using App.Core;
using App.Core.ViewModel;
using App.Views;
using Ixsavik.Toolkit;

namespace App.Fragments
{
	/// <summary>
	/// Battle home: the ways to find an opponent (random, search, Facebook friends), the battle
	/// history, and the open challenges below them. The challenge view shows the challenges only.
	/// </summary>
	public class BattleHomeFragment : BaseFragment
	{
		private View _header;
		private LinearLayout _modeButtons;
		private NormalButton _randomButton;
		private NormalButton _searchButton;
		private NormalButton _facebookButton;
		private NormalButton _historyButton;
		private BaseTextView _challengesTitle;
		private ListView _challengesListView;
		private ProgressBar _progressBar;
		private BattleOpenChallengeAdapter _challengeAdapter;

		public BattleHomeFragment ()
		{
			// Reads back what NewInstance saved, so the key string here and in NewInstance must
			// stay identical.
			_viewModelBase = FragmentCache.Instance.GetFragmentParameter ("BattleHomeViewModel") as BattleHomeViewModel;
			_baseStyles = BattleHomeViewModel != null ? BattleHomeViewModel.Styles : null;
		}

		private BattleHomeViewModel BattleHomeViewModel {
			get { return _viewModelBase as BattleHomeViewModel; }
		}

		public static BattleHomeFragment NewInstance (BattleHomeViewModel viewModel)
		{
			FragmentCache.Instance.SaveFragmentParameter ("BattleHomeViewModel", viewModel);

			// The Arguments bundle stays empty; the view model itself travels through
			// FragmentCache, not through the bundle.
			return new BattleHomeFragment { Arguments = new Bundle () };
		}

		protected override int LayoutResource {
			get { return Resource.Layout.BattleHomeFragment; }
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView (inflater, container, savedInstanceState);

			_progressBar = view.FindViewById<ProgressBar> (Resource.Id.battleHomeProgressBar);
			_challengesListView = view.FindViewById<ListView> (Resource.Id.battleChallengesList);

			// The buttons scroll with the challenges as the list's header.
			_header = inflater.Inflate (Resource.Layout.BattleHomeHeader, null, false);
			// The header's views are looked up in the header rather than in the fragment view,
			// since the header is inflated on its own and not attached to the fragment layout.
			_modeButtons = _header.FindViewById<LinearLayout> (Resource.Id.battleModeButtons);
			// In the challenge view the whole row of mode buttons is hidden but the challenges
			// title stays, so the header then shows only the title.
			_modeButtons.Visibility = BattleHomeViewModel.IsChallengeView ? ViewStates.Gone : ViewStates.Visible;
			_randomButton = _header.FindViewById<NormalButton> (Resource.Id.battleRandomButton);
			_randomButton.Text = ElectionStrings.Localize ("BattleChallengeLabelRandom");
			_searchButton = _header.FindViewById<NormalButton> (Resource.Id.battleSearchButton);
			_searchButton.Text = ElectionStrings.Localize ("BattleSearchTitle");
			_facebookButton = _header.FindViewById<NormalButton> (Resource.Id.battleFacebookButton);
			_facebookButton.Text = ElectionStrings.Localize ("BattleFacebookViewTitle");
			_historyButton = _header.FindViewById<NormalButton> (Resource.Id.battleHistoryButton);
			_historyButton.Text = ElectionStrings.Localize ("BattleHistoryTitle");
			_challengesTitle = _header.FindViewById<BaseTextView> (Resource.Id.battleChallengesTitle);
			_challengesTitle.Text = ElectionStrings.Localize ("HomeButtonChallenges");
			// The header takes position 0 in the list, so list positions from here on count one
			// more than the adapter's positions.
			_challengesListView.AddHeaderView (_header);

			_challengeAdapter = new BattleOpenChallengeAdapter (Activity);
			_challengesListView.Adapter = _challengeAdapter;

			InitBaseStyles ();

			return view;
		}

		public override void InitBaseStyles ()
		{
			base.InitBaseStyles ();

			_challengesListView.SetBackgroundColor (_baseStyles.ColorBackground.GetValue ());
			_challengesTitle.SetTextColor (_baseStyles.ColorText.GetValue ());
			_challengeAdapter.BaseStyles = _baseStyles;

			// The four buttons share one recoloured drawable of each kind.
			var buttonDrawable = (LayerDrawable)Resources.GetDrawable (Resource.Drawable.button_layers);
			// In button_layers only the LayerBottom layer is recoloured. The single-layer active
			// drawable has both its bottom and top layers set to the active colour.
			var buttonShape = (GradientDrawable)buttonDrawable.FindDrawableByLayerId (Resource.Id.LayerBottom);
			buttonShape.SetColor (_baseStyles.ColorButtonBackground.GetValue ().ToArgb ());
			var buttonDrawableActive = (LayerDrawable)Resources.GetDrawable (Resource.Drawable.button_layers_single);
			var buttonShapeActive = (GradientDrawable)buttonDrawableActive.FindDrawableByLayerId (Resource.Id.LayerBottomSingle);
			buttonShapeActive.SetColor (_baseStyles.ColorButtonBackgroundActive.GetValue ().ToArgb ());
			var buttonOverlayActive = (GradientDrawable)buttonDrawableActive.FindDrawableByLayerId (Resource.Id.LayerTopSingle);
			buttonOverlayActive.SetColor (_baseStyles.ColorButtonBackgroundActive.GetValue ().ToArgb ());

			// All four buttons receive the same two drawable instances rather than separate
			// copies.
			foreach (var button in new [] { _randomButton, _searchButton, _facebookButton, _historyButton }) {
				button.SetTextColor (_baseStyles.ColorButtonText.GetValue ());
				button.HighlightedBackground = buttonDrawableActive;
				button.NormalBackground = buttonDrawable;
				button.Background = buttonDrawable;
			}
		}

		public override void RegisterUIEventListeners ()
		{
			base.RegisterUIEventListeners ();

			// Method groups are used so that the matching removals in UnRegisterUIEventListeners
			// detach exactly these handlers.
			_randomButton.Click += HandleRandomButtonClick;
			_searchButton.Click += HandleSearchButtonClick;
			_facebookButton.Click += HandleFacebookButtonClick;
			_historyButton.Click += HandleHistoryButtonClick;
		}

		public override void UnRegisterUIEventListeners ()
		{
			base.UnRegisterUIEventListeners ();

			_randomButton.Click -= HandleRandomButtonClick;
			_searchButton.Click -= HandleSearchButtonClick;
			_facebookButton.Click -= HandleFacebookButtonClick;
			_historyButton.Click -= HandleHistoryButtonClick;
		}

		public override void OnResume ()
		{
			base.OnResume ();

			// The screen name sent depends on IsChallengeView, so the challenge view and the
			// normal home are counted separately.
			AnalyticsHelper.Instance.SendView ("Battle", BattleHomeViewModel.IsChallengeView ? "Challenges" : "Home", string.Empty);
			// Reloaded on every resume, so a battle just played shows in the list on return.
			BattleHomeViewModel.LoadDataCommand.Execute (null);
		}

		protected override void ViewModelToView ()
		{
			UpdateIsBusy ();
			UpdateChallenges ();
		}

		protected override void HandleViewModelPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			base.HandleViewModelPropertyChanged (sender, e);

			if (e.PropertyName == "IsBusy")
				UpdateIsBusy ();
			else if (e.PropertyName == "BattleChallengeViewModels")
				UpdateChallenges ();
		}

		/// <summary>
		/// No challenge can be started while a load runs.
		/// </summary>
		private void UpdateIsBusy ()
		{
			_progressBar.Visibility = BattleHomeViewModel.IsBusy ? ViewStates.Visible : ViewStates.Gone;
			// CanPerformBattle follows IsBusy on every change, so starting a battle is allowed
			// again as soon as IsBusy turns false.
			_challengeAdapter.CanPerformBattle = !BattleHomeViewModel.IsBusy;
		}

		/// <summary>
		/// Once the challenges are on screen they count as seen. Asked to, the list scrolls past
		/// the buttons to the first challenge.
		/// </summary>
		private void UpdateChallenges ()
		{
			// A null list keeps the challenges already shown and skips both marking them seen and
			// scrolling.
			if (BattleHomeViewModel.BattleChallengeViewModels == null)
				return;

			_challengeAdapter.BattleOpenChallenges = BattleHomeViewModel.BattleChallengeViewModels;
			_challengeAdapter.NotifyDataSetChanged ();
			// Runs only after the adapter has the new list and the list was told to refresh, and
			// it runs on every non-null update, so each reload moves the seen time forward.
			BattleHomeViewModel.SetLastChallengeViewTime ();

			if (BattleHomeViewModel.ScrollToChallenges)
				_challengesListView.SetSelection (_challengesListView.HeaderViewsCount);
		}

		/// <summary>
		/// Each button maps to one parameterless navigation command; the view model decides where
		/// it leads.
		/// </summary>
		private void HandleRandomButtonClick (object sender, EventArgs e)
		{
			BattleHomeViewModel.NavigateToBattleRandomCommand.Execute (null);
		}

		private void HandleSearchButtonClick (object sender, EventArgs e)
		{
			BattleHomeViewModel.NavigateToSearchCommand.Execute (null);
		}

		private void HandleFacebookButtonClick (object sender, EventArgs e)
		{
			BattleHomeViewModel.NavigateToFacebookCommand.Execute (null);
		}

		private void HandleHistoryButtonClick (object sender, EventArgs e)
		{
			BattleHomeViewModel.NavigateToHistoryCommand.Execute (null);
		}
	}
}

/*
 * Lists the user's Facebook friends who play, under a subtitle and an invite button. The
 * constructor creates its own BattleFacebookViewModel and takes its styles. OnCreateView finds the
 * views, attaches a BattlePlayerAdapter and applies the styles, and OnResume starts a load. View
 * model changes to IsBusy and BattlePlayerViewModelList drive the progress bar and the adapter.
 * The invite button hands off to HandleButtonInviteFriends in the base fragment.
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

namespace App.Fragments
{
	/// <summary>
	/// The user's Facebook friends who play, each with a button to challenge them or to play their
	/// challenge, and a button to invite more friends. Without Facebook the error panel offers the
	/// Facebook login.
	/// </summary>
	public class BattleFacebookFragment : BaseFragment
	{
		private BaseTextView _subtitle;
		private NormalButton _inviteButton;
		private ListView _friendsListView;
		private ProgressBar _progressBar;
		private BattlePlayerAdapter _battlePlayerAdapter;

		public BattleFacebookFragment ()
		{
			// Each fragment instance creates a new view model rather than receiving one through
			// navigation.
			_viewModelBase = new BattleFacebookViewModel ();
			_baseStyles = BattleFacebookViewModel.Styles;
		}

		private BattleFacebookViewModel BattleFacebookViewModel {
			get { return _viewModelBase as BattleFacebookViewModel; }
		}

		protected override int LayoutResource {
			get { return Resource.Layout.BattleFacebookFragment; }
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// The base class inflates LayoutResource. The fields below must all be set before
			// InitBaseStyles runs, since it uses the adapter, the subtitle and the invite button.
			var view = base.OnCreateView (inflater, container, savedInstanceState);
			view.SetBackgroundColor (_baseStyles.ColorBackground.GetValue ());

			_subtitle = view.FindViewById<BaseTextView> (Resource.Id.battleFacebookSubtitle);
			_subtitle.Text = BattleFacebookViewModel.HeaderSubtitle;
			_inviteButton = view.FindViewById<NormalButton> (Resource.Id.battleFacebookInviteButton);
			_inviteButton.Text = BattleFacebookViewModel.HeaderButtonLabel;
			_progressBar = view.FindViewById<ProgressBar> (Resource.Id.battleFacebookProgressBar);

			_friendsListView = view.FindViewById<ListView> (Resource.Id.battleFacebookList);
			_battlePlayerAdapter = new BattlePlayerAdapter (Activity);
			_friendsListView.Adapter = _battlePlayerAdapter;

			InitBaseStyles ();

			return view;
		}

		public override void InitBaseStyles ()
		{
			base.InitBaseStyles ();

			_battlePlayerAdapter.Styles = _baseStyles;
			_subtitle.SetTextColor (_baseStyles.ColorText.GetValue ());

			// The solid layer of each drawable is found by its layer id and recoloured, one with
			// the normal button colour and one with the active button colour.
			var buttonDrawable = (LayerDrawable)Resources.GetDrawable (Resource.Drawable.ButtonRoundCorners);
			var buttonShape = (GradientDrawable)buttonDrawable.FindDrawableByLayerId (Resource.Id.drawableButtonRoundCornersLayerSolid);
			buttonShape.SetColor (_baseStyles.ColorButtonBackground.GetValue ().ToArgb ());
			var buttonDrawableActive = (LayerDrawable)Resources.GetDrawable (Resource.Drawable.ButtonRoundCornersSmallActive);
			var buttonShapeActive = (GradientDrawable)buttonDrawableActive.FindDrawableByLayerId (Resource.Id.drawableButtonRoundCornersSmallActiveLayerSolid);
			buttonShapeActive.SetColor (_baseStyles.ColorButtonBackgroundActive.GetValue ().ToArgb ());

			_inviteButton.SetTextColor (_baseStyles.ColorButtonText.GetValue ());
			// The normal drawable goes to both Background and NormalBackground, so the button
			// shows it before any press; HighlightedBackground holds the active one.
			_inviteButton.Background = _inviteButton.NormalBackground = buttonDrawable;
			_inviteButton.HighlightedBackground = buttonDrawableActive;
		}

		public override void RegisterUIEventListeners ()
		{
			base.RegisterUIEventListeners ();

			// The same method group is removed in UnRegisterUIEventListeners, so each register
			// paired with an unregister leaves no duplicate handler.
			_inviteButton.Click += HandleInviteButtonClick;
		}

		public override void UnRegisterUIEventListeners ()
		{
			base.UnRegisterUIEventListeners ();

			_inviteButton.Click -= HandleInviteButtonClick;
		}

		public override void OnResume ()
		{
			base.OnResume ();

			AnalyticsHelper.Instance.SendView ("Battle", "Facebook", string.Empty);
			// Reloaded on every resume, so a challenge made meanwhile shows on return.
			BattleFacebookViewModel.LoadDataCommand.Execute (null);
		}

		protected override void ViewModelToView ()
		{
			// Applies both parts of the state at once, whereas the property handler below
			// refreshes only the part whose name changed.
			UpdateIsBusy ();
			UpdatePlayers ();
		}

		protected override void HandleViewModelPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			base.HandleViewModelPropertyChanged (sender, e);

			// Property names are matched as plain strings, so renaming IsBusy or
			// BattlePlayerViewModelList in the view model would stop these updates without any
			// build error.
			if (e.PropertyName == "IsBusy")
				UpdateIsBusy ();
			else if (e.PropertyName == "BattlePlayerViewModelList")
				UpdatePlayers ();
		}

		private void UpdateIsBusy ()
		{
			_progressBar.Visibility = BattleFacebookViewModel.IsBusy ? ViewStates.Visible : ViewStates.Gone;
		}

		private void UpdatePlayers ()
		{
			// A null list leaves the adapter's current players in place rather than clearing them.
			if (BattleFacebookViewModel.BattlePlayerViewModelList == null)
				return;

			_battlePlayerAdapter.BattlePlayerList = BattleFacebookViewModel.BattlePlayerViewModelList;
			_battlePlayerAdapter.NotifyDataSetChanged ();
		}

		private void HandleInviteButtonClick (object sender, EventArgs e)
		{
			// Goes to the base fragment's HandleButtonInviteFriends rather than to a view model
			// command.
			HandleButtonInviteFriends ();
		}
	}
}

/*
 * Shows one battle result as a custom LinearLayout. Every constructor calls Initialize, which
 * inflates BattleResultContent, adds it as the only child and keeps references to its text views.
 * Setting BaseStyles recolours the backgrounds and texts, and setting BattleResultViewModel fills
 * the texts through ViewModelToView. AnimationDone is the only state that lasts across updates:
 * the first filled update counts the scores up, and later ones write them straight away.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using App.Core.Styles;
using App.Core.ViewModel;

namespace App.Views
{
	/// <summary>
	/// Result of one battle, the player's side beside the opponent's: title, score, correct
	/// answers and bonus. It builds its own children from its layout; styles and the view model
	/// can be set in any order, and the values show once the battle is loaded.
	/// </summary>
	public class BattleResultView : LinearLayout
	{
		BaseTextView _playerTitlePrefix;
		BaseTextView _playerTitle;
		BaseTextView _playerScore;
		BaseTextView _playerCorrectAnswers;
		BaseTextView _playerBonus;
		LinearLayout _opponentLayout;
		BaseTextView _opponentName;
		BaseTextView _opponentTitle;
		BaseTextView _opponentScore;
		BaseTextView _opponentBonus;
		BaseTextView _waitingText;
		BaseStyles _baseStyles;
		BattleResultViewModel _battleResultViewModel;

		/// <summary>
		/// A host can set this to true before the first update to skip the count-up; nothing in
		/// this view resets it to false.
		/// </summary>
		public bool AnimationDone;

		public BattleResultView (Context context) : base (context)
		{
			Initialize ();
		}

		public BattleResultView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			Initialize ();
		}

		public BattleResultView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
		{
			Initialize ();
		}

		void Initialize ()
		{
			// Inflated with a null root and then added, so the layout's root becomes a child of
			// this LinearLayout; without a parent at inflation, the root's own layout parameters
			// from the XML are not applied.
			View view = Inflate (Context, Resource.Layout.BattleResultContent, null);
			AddView (view);

			_playerTitlePrefix = view.FindViewById<BaseTextView> (Resource.Id.playerTitlePrefix);
			_playerTitle = view.FindViewById<BaseTextView> (Resource.Id.playerTitle);
			_playerScore = view.FindViewById<BaseTextView> (Resource.Id.playerScore);
			_playerCorrectAnswers = view.FindViewById<BaseTextView> (Resource.Id.playerCorrectAnswers);
			_playerBonus = view.FindViewById<BaseTextView> (Resource.Id.playerBonus);
			_opponentLayout = view.FindViewById<LinearLayout> (Resource.Id.opponentLayout);
			_opponentName = view.FindViewById<BaseTextView> (Resource.Id.opponentName);
			_opponentTitle = view.FindViewById<BaseTextView> (Resource.Id.opponentTitle);
			_opponentScore = view.FindViewById<BaseTextView> (Resource.Id.opponentScore);
			_opponentBonus = view.FindViewById<BaseTextView> (Resource.Id.opponentBonus);
			_waitingText = view.FindViewById<BaseTextView> (Resource.Id.waitingText);
		}

		public BaseStyles BaseStyles {
			// A null value is stored but not applied, so the colours already on screen stay as
			// they are.
			set {
				_baseStyles = value;
				if (_baseStyles != null)
					InitBaseStyles ();
			}
		}

		public BattleResultViewModel BattleResultViewModel {
			set {
				// Filling can happen before styles are set, because InitBaseStyles touches only
				// colours and ViewModelToView touches only texts and visibility.
				_battleResultViewModel = value;
				if (_battleResultViewModel != null)
					ViewModelToView ();
			}
		}

		void InitBaseStyles ()
		{
			// The whole view takes the line colour and the opponent's part the layer colour, so
			// the two sides look different.
			SetBackgroundColor (_baseStyles.ColorBackgroundLine.GetValue ());
			_opponentLayout.SetBackgroundColor (_baseStyles.ColorBackgroundLayer.GetValue ());

			foreach (var textView in new [] { _playerTitlePrefix, _playerTitle, _playerScore, _playerCorrectAnswers, _playerBonus,
				_opponentName, _opponentTitle, _opponentScore, _opponentBonus, _waitingText }) {
				textView.SetTextColor (_baseStyles.ColorText.GetValue ());
			}
		}

		/// <summary>
		/// Does nothing until the battle is loaded. The scores count up the first time only; once
		/// AnimationDone is set they show at once.
		/// </summary>
		public void ViewModelToView ()
		{
			if (_battleResultViewModel == null || _battleResultViewModel.Model == null)
				return;

			var viewModel = _battleResultViewModel;

			_playerTitlePrefix.Text = viewModel.PlayerBattleResultTitlePrefix;
			_playerTitle.Text = viewModel.PlayerBattleResultTitle;
			// For example, 7 correct answers out of 10 questions shows "7/10".
			_playerCorrectAnswers.Text = string.Format ("{0}/{1}", viewModel.PlayerCorrectQuestions, viewModel.TotalNumberOfQuestions);
			_playerBonus.Text = viewModel.PlayerBattleResultBonus;
			_playerBonus.Visibility = viewModel.PlayerHasBonus ? ViewStates.Visible : ViewStates.Gone;

			// HasOpponent decides the name; with no opponent yet, the waiting-player label stands
			// in its place.
			_opponentName.Text = viewModel.HasOpponent ? viewModel.Opponent.Displayname : Core.ElectionStrings.Localize ("BattleChallengeLabelWaitingPlayer");
			_opponentTitle.Text = viewModel.OpponentBattleResultTitle;
			_opponentBonus.Text = viewModel.OpponentBattleResultBonus;
			_opponentBonus.Visibility = viewModel.OpponentHasBonus ? ViewStates.Visible : ViewStates.Gone;

			// Without the opponent's result its score shows "-" and the waiting text explains why.
			_waitingText.Text = viewModel.OpponentBattleResultTextWaiting;
			_waitingText.Visibility = viewModel.HasOpponentResult ? ViewStates.Gone : ViewStates.Visible;

			if (!AnimationDone) {
				AnimateNumber (_playerScore, viewModel.PlayerScore);
				if (viewModel.HasOpponentResult)
					AnimateNumber (_opponentScore, viewModel.OpponentScore);
				else
					_opponentScore.Text = "-";

				// Set as soon as the count-up starts rather than when it ends, so any later call
				// takes the else branch and writes the numbers directly.
				AnimationDone = true;
			} else {
				_playerScore.Text = viewModel.PlayerScore.ToString ();
				_opponentScore.Text = viewModel.HasOpponentResult ? viewModel.OpponentScore.ToString () : "-";
			}
		}

		void AnimateNumber (BaseTextView textView, int value)
		{
			// The text is reset to "0" first and AnimationHelper counts it from 0 to the value;
			// when that finishes, a bump runs on the same view. For example, a score of 120 counts
			// from 0 to 120 and then bumps.
			textView.Text = "0";
			new AnimationHelper ().IncrementToNumber (textView, 0, value, () => {
				new AnimationHelper ().Bump (textView);
			});
		}
	}
}

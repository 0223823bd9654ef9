/*
 * Shows the end-of-quiz result panel: points, bonus multiplier, final score, correct answers
 * against total questions, a success message and a percentage circle. Styles and the view model
 * may arrive before or after inflation. Their setters and OnFinishInflate each apply whatever is
 * present once _layoutInflated is true, so whichever of the three comes last does the work. The
 * first fill animates the numbers up from zero and sets AnimationDone, and later fills write the
 * values directly.
 */
using System;
using Android.Content;
using Android.Widget;
using Android.Util;
using Android.Views;
using App.Views;
using App.Core.ViewModel;
using App.Core;
using App.Core.Styles;

namespace App.Views
{
	public class ResultView : LinearLayout
	{
		LinearLayout _rightLayout;
		BaseTextView _scoreTitle;
		BaseTextView _scoreValue;
		BaseTextView _scoreMultiplierTitle;
		BaseTextView _scoreMultiplierValue;
		BaseTextView _scoreFinalTitle;
		BaseTextView _scoreFinalValue;
		View _line1;
		View _line2;
		LinearLayout _leftLayout;
		BaseTextView _correctAnswersValue;
		View _line3;
		BaseTextView _totalQuestions;
		BaseTextView _succeedTitle;
		BaseTextView _succeedHint;
		CircleFillView _circle;
		BaseStyles _baseStyles;
		QuizResultViewModel _quizResultViewModel;

		/// <summary>
		/// Set only at the end of OnFinishInflate. Until then InitBaseStyles and ViewModelToView
		/// return early, because every child view field is still null.
		/// </summary>
		bool _layoutInflated;
		/// <summary>
		/// Setting it true before the view model arrives makes the first fill skip the count-up.
		/// AnimateResults sets it as soon as the animations start, not when they end.
		/// </summary>
		public bool AnimationDone;

		public ResultView(Context context) : base(context)
		{
			Initialize();
		}

		public ResultView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize();		
		}
		 

		public ResultView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{			
			Initialize();
		}

		void Initialize()
		{
			
		}

		protected override void OnFinishInflate()
		{
			base.OnFinishInflate();
			_rightLayout = FindViewById<LinearLayout>(Resource.Id.bottomRightControlsLayout);

			_scoreTitle = FindViewById<BaseTextView>(Resource.Id.scoreTitle);
			_scoreTitle.Text = ElectionStrings.Localize("QuizResultPoints");
			_scoreValue = FindViewById<BaseTextView>(Resource.Id.scoreValue);

			_scoreMultiplierTitle = FindViewById<BaseTextView>(Resource.Id.scoreMultiplierTitle);
			_scoreMultiplierTitle.Text = ElectionStrings.Localize("QuizResultBonus");
			_scoreMultiplierValue = FindViewById<BaseTextView>(Resource.Id.scoreMultiplierValue);
			_scoreFinalTitle = FindViewById<BaseTextView>(Resource.Id.scoreFinalTitle);
			_scoreFinalTitle.Text = ElectionStrings.Localize("QuizResultFinalScore");
			_scoreFinalValue = FindViewById<BaseTextView>(Resource.Id.scoreFinalValue);

			_line1 = FindViewById(Resource.Id.line1);
			_line2 = FindViewById(Resource.Id.line2);

			_leftLayout = FindViewById<LinearLayout>(Resource.Id.bottomLeftControlsLayout);
			_correctAnswersValue = FindViewById<BaseTextView>(Resource.Id.correctAnswersValue);
			_line3 = FindViewById(Resource.Id.line3);
			_totalQuestions = FindViewById<BaseTextView>(Resource.Id.totalQuestions);

			_succeedTitle = FindViewById<BaseTextView>(Resource.Id.succeedTitle);
			_succeedHint = FindViewById<BaseTextView>(Resource.Id.succeedHint);

			_circle = FindViewById<CircleFillView>(Resource.Id.percentageValue);
			// The circle starts with no stroke and a zero value; the real percentage is applied
			// only when the view model is filled.
			_circle.StrokeWidth = 0;
			_circle.SetValue(0, false);

			_layoutInflated = true;

			// Styles go before the view model so that a high-score fill, which makes the
			// final-score title text transparent, is not overwritten when InitBaseStyles recolors
			// that title.
			if(_baseStyles != null)
				InitBaseStyles();


			if(_quizResultViewModel != null)
				ViewModelToView();

		}

		public BaseStyles BaseStyles
		{
			get
			{
				return _baseStyles;
			}
			set
			{
				_baseStyles = value;
				if (_baseStyles != null)
					InitBaseStyles();
			}
		}

		public void InitBaseStyles()
		{
			if (!_layoutInflated)
				return;

			// Every color property read here is dereferenced without a check, so each must be set
			// on the styles object; the setter only checks the styles object itself.
			SetBackgroundColor(_baseStyles.ColorBackgroundLine.GetValue());
			_rightLayout.SetBackgroundColor(_baseStyles.ColorBackgroundLayer.GetValue());
			_scoreTitle.SetTextColor(_baseStyles.ColorText.GetValue());
			_scoreValue.SetTextColor(_baseStyles.ColorText.GetValue());
			_scoreMultiplierTitle.SetTextColor(_baseStyles.ColorText.GetValue());
			_scoreMultiplierValue.SetTextColor(_baseStyles.ColorText.GetValue());
			_scoreFinalTitle.SetTextColor(_baseStyles.ColorText.GetValue());
			_scoreFinalValue.SetTextColor(_baseStyles.ColorText.GetValue());
			_line1.SetBackgroundColor(_baseStyles.ColorBackgroundLine.GetValue());
			_line2.SetBackgroundColor(_baseStyles.ColorBackgroundLine.GetValue());
			_leftLayout.SetBackgroundColor(_baseStyles.ColorBackgroundLine.GetValue());
			_correctAnswersValue.SetTextColor(_baseStyles.ColorText.GetValue());
			_line3.SetBackgroundColor(_baseStyles.ColorText.GetValue());
			_totalQuestions.SetTextColor(_baseStyles.ColorText.GetValue());
			_succeedTitle.SetTextColor(_baseStyles.ColorText.GetValue());
			_succeedHint.SetTextColor(_baseStyles.ColorText.GetValue());

			_circle.StrokeColor = _baseStyles.ColorBackgroundLayer.GetValue();
			_circle.FillColor = _baseStyles.ColorBackground.GetValue();
		}

		/// <summary>
		/// This property is set-only. Assigning null stores it and leaves the displayed values as
		/// they are, and a later OnFinishInflate will then not fill anything.
		/// </summary>
		public QuizResultViewModel QuizResultViewModel
		{
			set
			{
				_quizResultViewModel = value;
				if (_quizResultViewModel != null)
					ViewModelToView();
			}
		}

		public void ViewModelToView()
		{
			if (!_layoutInflated)
				return;

			// Numbers are zeroed first so an animated fill counts up from what is shown; x0
			// matches the multiplier's x-prefixed format.
			_scoreValue.Text = 0.ToString();
			_scoreMultiplierValue.Text = "x0";
			_scoreFinalValue.Text = 0.ToString();
			_correctAnswersValue.Text = 0.ToString();

			_totalQuestions.Text = _quizResultViewModel.TotalQuizQuestions.ToString();

			if (_quizResultViewModel.SuccessCurrentRound)
			{
				_succeedTitle.Text = ElectionStrings.Localize("QuizResultExclamationPositive");
				_succeedHint.Text = ElectionStrings.Localize("QuizResultTextPositive");
			}
			else
			{
				_succeedTitle.Text = ElectionStrings.Localize("QuizResultExclamationNegative");
				_succeedHint.Text = ElectionStrings.Localize("QuizResultTextNegative");
			}

			// The PrimaryName of _baseStyles picks the high score badge, blue while no styles are
			// set. The title text goes transparent so only the badge shows.
			if (_quizResultViewModel.IsHighScore)
			{
				// Set high score background
				_scoreFinalTitle.Background = Resources.GetDrawable( HighScoreDrawable(_baseStyles != null ? _baseStyles.PrimaryName : null));
				_scoreFinalTitle.SetTextColor(Android.Graphics.Color.Transparent);
			}

			if (!AnimationDone)
			{
				//Animate...
				AnimateResults();
			}
			//Just plainly feed the values without animation...
			else
			{
				
				// Direct fill, for example when the view model is assigned again after the first
				// animation. Each number jumps to its final value, and the circle gets false as
				// the second argument, unlike the true passed in AnimateResults.
				_circle.SetValue(_quizResultViewModel.SucceedPercentage, false);

				_correctAnswersValue.Text = _quizResultViewModel.TotalCorrectAnswers.ToString();
				_scoreMultiplierValue.Text = "x" + _quizResultViewModel.ScoreMultiplier;

				_scoreValue.Text = _quizResultViewModel.Score.ToString();
				_scoreFinalValue.Text = _quizResultViewModel.FinalScore.ToString();
			}
		}

		/// <summary>
		/// Maps a color name to its badge drawable using case-sensitive ordinal comparison. Null,
		/// an unknown name or a different case such as "green" all fall back to blue.
		/// </summary>
		int HighScoreDrawable(string primaryName)
		{
			if (String.Equals(primaryName, "Blue"))
			{
				return Resource.Drawable.high_score_selector_blue;
			}
			if (String.Equals(primaryName, "Brown"))
			{
				return Resource.Drawable.high_score_selector_brown;
			}
			if (String.Equals(primaryName, "Green"))
			{
				return Resource.Drawable.high_score_selector_green;
			}
			if (String.Equals(primaryName, "Red"))
			{
				return Resource.Drawable.high_score_selector_red;
			}
			if (String.Equals(primaryName, "Yellow"))
			{
				return Resource.Drawable.high_score_selector_yellow;
			}
			return Resource.Drawable.high_score_selector_blue;
		}

		public void AnimateResults()
		{
			// Checked again here because the method is public; calling it twice starts the
			// counters only once.
			if (!AnimationDone)
			{
				new AnimationHelper().IncrementToNumber(_correctAnswersValue, 0, _quizResultViewModel.TotalCorrectAnswers, () => {
					new AnimationHelper().Bump(_correctAnswersValue);
				});

				_circle.SetValue(_quizResultViewModel.SucceedPercentage, true);

				// The last argument steps 0.2, 0.4 and 0.6 across points, bonus and final score,
				// while the correct-answers counter passes neither extra argument.
				new AnimationHelper().IncrementToNumber(_scoreValue, 0, _quizResultViewModel.Score, () => {
					new AnimationHelper().Bump(_scoreValue);
				}, 1.0, 0.2);
					
				new AnimationHelper().IncrementToNumber(_scoreMultiplierValue, 0, _quizResultViewModel.ScoreMultiplier, () => {
					// After counting, the multiplier text is rewritten with its x prefix, the same
					// format the direct fill uses.
					_scoreMultiplierValue.Text = "x" + _quizResultViewModel.ScoreMultiplier;
					new AnimationHelper().Bump(_scoreMultiplierValue);
				}, 1.0, 0.4);
					
				new AnimationHelper().IncrementToNumber(_scoreFinalValue, 0, _quizResultViewModel.FinalScore, () => {
					new AnimationHelper().Bump(_scoreFinalValue);
				}, 1.0, 0.6);
				

				// Set right after the animations start rather than when they complete, so a refill
				// during the animations writes the values directly.
				AnimationDone = true;
			}
		}
	}
}

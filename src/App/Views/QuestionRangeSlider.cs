/*
 * Shows a range-estimation question as a slider whose integer progress maps linearly onto the
 * question's Start to End range, with a label above the thumb showing the formatted value.
 * Dragging updates that label and moves it with the thumb. The first placement of the label waits
 * for layout, because the placement needs the SeekBar's width. Pressing confirm detaches every
 * handler, stores the answer on the view model and hides the thumb. It then places markers for the
 * chosen value and for the correct value, plus a band around the correct value, and raises
 * Choosen.
 */
using System;
using System.Timers;

using Android.Content;
using Android.Widget;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Views;
using Android.Animation;
using Android.Views.Animations;
using Android.Util;

using App.Core;
using App.Core.ViewModel;
using App.Core.Styles;

using App.Views;

namespace App.Views
{
	public class QuestionRangeSlider : TableLayout
	{
		/// <summary>
		/// Number of SeekBar steps across the question's range; Initialize picks it, and both value
		/// conversions divide by it.
		/// </summary>
		private int _sliderRange = RoughSliderRange;

		/// <summary>
		/// Becomes true after the first layout pass, so the label is placed from OnLayout only
		/// once.
		/// </summary>
		private bool _ready;
		private bool _timerExpired = true;

		private QuestionViewModel _questionViewModel;
		private Context _context;

		/// <summary>
		/// Copies of the model's bounds and correct value, taken in the constructor.
		/// </summary>
		private float _left;
		private float _right;
		private float _correct;

		private const int RoughSliderRange = 100;
		private const int AccurateSliderRange = 1000;

		private SeekBar _seekBar;
		private BaseTextView _minValueTextView;
		private BaseTextView _maxValueTextView;
		private BaseTextView _currentValueTextView;
		private NormalButton _confirmButton;
		private LinearLayout _hintLabel;

		private RelativeLayout _relativeLayout;
		private View _correctImage;
		private View _answerImage;
		private View _rangeImage;

		private BaseStyles _styles;
		private LayerDrawable _normalBackground;
		private LayerDrawable _highlightedBackground;
		private LayerDrawable _correctDrawable;
		private LayerDrawable _wrongDrawable;
		private LayerDrawable _answerDrawable;
		private GradientDrawable _rangeDrawable;

		private System.Timers.Timer _endTimer;

		private int _lastProgress;

		public QuestionRangeSlider (Context context, QuestionViewModel viewModel, LayerDrawable normalBackground, LayerDrawable highlightedBackground, BaseStyles styles) : base(context)
		{
			_questionViewModel = viewModel;
			_left = viewModel.Model.Range.Start;
			_right = viewModel.Model.Range.End;
			_correct = viewModel.Model.Range.Correct.Value;

			_context = context;
			_styles = styles;

			_normalBackground = normalBackground;
			_highlightedBackground = highlightedBackground;

			Initialize ();
		}

		/// <summary>
		/// Raised once, after the answer is stored, with the confirm button as sender.
		/// </summary>
		public event EventHandler Choosen;

		private void Initialize()
		{
			View view = Android.Views.View.Inflate (_context, Resource.Layout.ViewQuestionRangeSlider, null);
			view.SetBackgroundColor (_styles.ColorBackground.GetValue ());
			AddView (view);
			_relativeLayout = view.FindViewById<RelativeLayout> (Resource.Id.rangeSliderRelativeLayout);
			LinearLayout hintLayout = view.FindViewById<LinearLayout> (Resource.Id.sliderHintLayout);
			hintLayout.SetBackgroundColor (_styles.ColorBackgroundLayer.GetValue ());

			_hintLabel = view.FindViewById<LinearLayout> (Resource.Id.questionRangeSliderHintLabel);
			_seekBar = view.FindViewById<SeekBar> (Resource.Id.questionRangeSeekBar);

			float rangeSize = _right - _left;
			// Ranges strictly between 500 and 2000 get 1000 steps; all others get 100. For
			// example, 0 to 1000 moves 1 unit per step, while 0 to 5000 moves 50 per step, and a
			// size of exactly 500 or 2000 gets 100 steps.
			if (rangeSize > 500 && rangeSize < 2000)
			{
				_sliderRange = AccurateSliderRange;
			}
			else
			{
				_sliderRange = RoughSliderRange;
			}

			_seekBar.Max = _sliderRange;

			_seekBar.ProgressChanged += HandleProgressChanged;
			_seekBar.StopTrackingTouch += HandleStopTrackingTouch;

			GradientDrawable seekbarThumb = (GradientDrawable)_seekBar.Thumb;
			seekbarThumb.SetColor (_styles.ColorButtonBackground.GetValue ().ToArgb ());
			GradientDrawable seekbarBackground = (GradientDrawable)_seekBar.ProgressDrawable;
			seekbarBackground.SetColor (_styles.ColorBackgroundLine.GetValue ().ToArgb ());

			_minValueTextView = view.FindViewById<BaseTextView> (Resource.Id.questionRangeMinValue);
			_minValueTextView.Text = _questionViewModel.RangeFormat (_left);
			_minValueTextView.SetTextColor (_styles.ColorText.GetValue ());

			_maxValueTextView = view.FindViewById<BaseTextView> (Resource.Id.questionRangeMaxValue);
			_maxValueTextView.Text = _questionViewModel.RangeFormat (_right);
			_maxValueTextView.SetTextColor (_styles.ColorText.GetValue ());

			_currentValueTextView = view.FindViewById<BaseTextView> (Resource.Id.questionRangeHintLabel);
			// Starts at the lower bound, the value that progress 0 maps to.
			_currentValueTextView.Text = _questionViewModel.RangeFormat (_left);
			_currentValueTextView.SetTextColor (_styles.ColorText.GetValue ());

			View line = view.FindViewById<View> (Resource.Id.sliderLineView);
			line.SetBackgroundColor (_styles.ColorText.GetValue ());

			_confirmButton = view.FindViewById<NormalButton> (Resource.Id.questionRangeSliderConfirmButtonLayout);
			_confirmButton.HighlightedBackground = _highlightedBackground;
			_confirmButton.NormalBackground = _normalBackground;
			_confirmButton.Background = _normalBackground;

			_confirmButton.SetTextColor (_styles.ColorButtonText.GetValue ());
			_confirmButton.Text = ElectionStrings.Localize ("QuizEstimateConfirmation");

			_confirmButton.Click += HandleButtonClick;

			_correctImage = view.FindViewById<View> (Resource.Id.sliderCorrectImage);
			_answerImage = view.FindViewById<View> (Resource.Id.sliderAnswerImage);
			_rangeImage = view.FindViewById<View> (Resource.Id.sliderRangeImage);

			_correctDrawable = (LayerDrawable)_context.Resources.GetDrawable (Resource.Drawable.rangeEstimationCorrectImage);
			_wrongDrawable =	 (LayerDrawable)_context.Resources.GetDrawable (Resource.Drawable.rangeEstimationWrongImage);

			// Both result drawables get the same base color and smiley tint; only the drawable
			// chosen on confirm differs.
			GradientDrawable answerimageBase = (GradientDrawable)_correctDrawable.FindDrawableByLayerId (Resource.Id.levelFrame);
			answerimageBase.SetColor (_styles.ColorButtonBackgroundActive.GetValue ().ToArgb ());
			BitmapDrawable answerImage = (BitmapDrawable)_correctDrawable.FindDrawableByLayerId (Resource.Id.questionSmileyImage);
			answerImage.SetColorFilter (_styles.ColorButtonText.GetValue (), PorterDuff.Mode.Multiply);

			answerimageBase = (GradientDrawable)_wrongDrawable.FindDrawableByLayerId (Resource.Id.levelFrame);
			answerimageBase.SetColor (_styles.ColorButtonBackgroundActive.GetValue ().ToArgb ());
			answerImage = (BitmapDrawable)_wrongDrawable.FindDrawableByLayerId (Resource.Id.questionSmileyImage);
			answerImage.SetColorFilter (_styles.ColorButtonText.GetValue (), PorterDuff.Mode.Multiply);

			_rangeDrawable = (GradientDrawable)_rangeImage.Background;
			_rangeDrawable.SetColor (_styles.ColorBackgroundLine.GetValue ().ToArgb ());

			// The correct-value marker uses the line color rather than the active button color, so
			// it looks different from the answer marker.
			LayerDrawable correct = (LayerDrawable)_correctImage.Background;

			answerimageBase = (GradientDrawable)correct.FindDrawableByLayerId (Resource.Id.levelFrame);
			answerimageBase.SetColor (_styles.ColorBackgroundLine.GetValue ().ToArgb ());
			answerImage = (BitmapDrawable)correct.FindDrawableByLayerId (Resource.Id.questionSmileyImage);
			answerImage.SetColorFilter (_styles.ColorButtonText.GetValue (), PorterDuff.Mode.Multiply);

		}

		protected override void OnLayout (bool changed, int left, int top, int right, int bottom)
		{
			base.OnLayout (changed, left, top, right, bottom);
			// Before layout the SeekBar width is not known, so the label is first positioned here
			// and not in Initialize.
			if (!_ready)
			{
				UpdateHintLabelPosition (_seekBar.Progress);
				_ready = true;
			}
		}

		private void HandleStopTrackingTouch(object sender, SeekBar.StopTrackingTouchEventArgs e)
		{
			SetTimer ();
		}

		private void SetTimer()
		{
		}

		private void HandleProgressChanged (object sender, SeekBar.ProgressChangedEventArgs e)
		{
			int currentValue = 	_seekBar.Progress;
			float vmValue = SeekBarValueToVmValue (currentValue);
			_currentValueTextView.Text = _questionViewModel.RangeFormat (vmValue);
			UpdateHintLabelPosition(_seekBar.Progress);
			_lastProgress = currentValue;
		}

		private void UpdateHintLabelPosition(int position)
		{
			int xOffset = (int) TypedValue.ApplyDimension (ComplexUnitType.Dip, 5, _context.Resources.DisplayMetrics);
			// GetPos gives the thumb's offset along the track, and adding half of the thumb width
			// minus the label width centers the label over the thumb. For example, a 40 px thumb
			// and a 100 px label shift the label 30 px left, before the 5 dp nudge.
			float seekBarPos = _seekBar.GetX() + GetPos(position) + (_seekBar.Thumb.IntrinsicWidth - _hintLabel.Width) / 2f;
			_hintLabel.SetX (seekBarPos + xOffset);
		}

		private int GetPos(float seekbarValue)
		{
			// The track length the thumb can travel is the width without padding and thumb, plus
			// twice the thumb offset. For example, width 600, padding 20 on each side, thumb 40
			// and offset 20 give 560; progress 50 of 100 then maps to 280 px.
			int availableHorizontalRange = _seekBar.Width - _seekBar.PaddingLeft - _seekBar.PaddingRight;
			int thumbWidth = _seekBar.Thumb.IntrinsicWidth;
			availableHorizontalRange -= thumbWidth;
			availableHorizontalRange += _seekBar.ThumbOffset * 2;
			// seekbarValue is a float, so the division keeps fractions before the final truncation
			// to pixels.
			return (int)(seekbarValue / _seekBar.Max * availableHorizontalRange);
		}

		private float SeekBarValueToVmValue(int seekBarValue)
		{
			Console.WriteLine (seekBarValue);
			// Linear map from progress to a value in the range. For example, bounds 10 to 20 with
			// 100 steps map progress 50 to 15, and bounds 0 to 1000 with 1000 steps map progress
			// 250 to 250.
			return seekBarValue * (_right - _left) / _sliderRange + _left;
		}

		private float VmValueToSeekbar(float vmValue)
		{
			// Inverse of SeekBarValueToVmValue; the result is not clamped, so a value outside the
			// bounds gives a position outside 0 to Max.
			return _sliderRange * (vmValue - _left) / (_right - _left);
		}

		private void HandleButtonClick (object sender, EventArgs e)
		{
			// Removing the handlers first makes confirmation one-shot: later drags no longer move
			// the label, and further clicks do nothing.
			_seekBar.ProgressChanged -= HandleProgressChanged;
			_seekBar.StopTrackingTouch -= HandleStopTrackingTouch;
			_confirmButton.Click -= HandleButtonClick;

			_confirmButton.Disabled = true;

			float vmValue = SeekBarValueToVmValue (_seekBar.Progress);
			_questionViewModel.SetAnswer (vmValue);

			if (_questionViewModel.AnswerIsCorrect)
			{
				_answerImage.Background = _correctDrawable;
			}
			else
			{
				_answerImage.Background = _wrongDrawable;
			}

			// Mutate gives this thumb its own drawable state, so hiding it through alpha does not
			// change other users of the same drawable; the answer marker takes its place.
			_seekBar.Thumb.Mutate ().SetAlpha (0);
			_answerImage.Visibility = ViewStates.Visible;
			// Unlike the label, the markers are placed by track offset alone, without the
			// SeekBar's X position.
			_answerImage.SetX (GetPos (_seekBar.Progress));

			_correctImage.Visibility = ViewStates.Visible;
			int correctPosition = GetPos (VmValueToSeekbar (_questionViewModel.Model.Range.Correct.Value));
			_correctImage.SetX (correctPosition);

			// The label moves to the correct value (truncated to a whole step) and shows it
			// formatted, in place of the chosen value.
			UpdateHintLabelPosition ((int)VmValueToSeekbar (_questionViewModel.Model.Range.Correct.Value));
			_currentValueTextView.Text = _questionViewModel.RangeFormat (_questionViewModel.Model.Range.Correct.Value);

			int markerLengthPixel = (int) TypedValue.ApplyDimension (ComplexUnitType.Dip, 10, _context.Resources.DisplayMetrics);
			int rangeDepthPixel = (int) TypedValue.ApplyDimension (ComplexUnitType.Dip, 3, _context.Resources.DisplayMetrics);

			_rangeImage.Visibility = ViewStates.Visible;

			// The band reaches half a thumb plus 10 dp on each side of the correct marker. For
			// example, position 280, thumb 40 and a 30 px marker length give 230 to 330, a width
			// of 100.
			int questionRangeLeft = correctPosition - (_seekBar.Thumb.IntrinsicWidth / 2) - markerLengthPixel;
			int questionRangeRight = correctPosition + (_seekBar.Thumb.IntrinsicWidth / 2) + markerLengthPixel;
			int questionRangeWidth = questionRangeRight - questionRangeLeft;

			RelativeLayout.LayoutParams questionRangeSeekbarParams = 
				new RelativeLayout.LayoutParams (questionRangeWidth, markerLengthPixel);
			// The band is shifted right by the SeekBar's left padding plus 3 dp, and centered
			// vertically on the SeekBar at 10 dp high.
			questionRangeSeekbarParams.LeftMargin =  questionRangeLeft + _seekBar.PaddingLeft + rangeDepthPixel;
			questionRangeSeekbarParams.TopMargin = (_seekBar.Height - markerLengthPixel) / 2;
			_rangeImage.LayoutParameters = questionRangeSeekbarParams;

			// With no subscribers, nothing is raised; otherwise the button click's sender is
			// passed on.
			if (Choosen != null)
			{
				Choosen (sender, new EventArgs());
			}
		}
	}
}

/*
 * Shows one question from a QuestionViewModel: its text, an optional picture, a localized title
 * image for opinion questions, and either a grid of option buttons or a range slider. The colour
 * scheme reaches the constructor through FragmentCache, where NewInstance stores it, and falls
 * back to green/blue. OnCreateView finds the views, tints the shared drawables and then fills them
 * from QuestionViewModel, which must already be set or no question is drawn. Input handlers are
 * attached in OnResume and detached in OnPause. A click records the answer with SetAnswer,
 * detaches and disables every button, recolours the buttons and then raises QuestionButtonClicked.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Views;
using App.Core.Model;
using Ixsavik.Toolkit;
using Android.Widget;
using System.Collections.Generic;
using System.Linq;
using App.Core.ViewModel;
using GalaSoft.MvvmLight.Messaging;
using App.Core;
using Android.Animation;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Util;
using GalaSoft.MvvmLight.Views;
using App.Core.Styles;
using App.Views;
using Ixsavik.Language;
using Android.Support.V4.Content;
using Android.Support.V4.App;

namespace App.Fragments {
	public class QuestionFragment : Android.Support.V4.App.Fragment {
		/// <summary>
		/// Filled only by DrawAnswers, one entry per option in option order; the correct-answer and
		/// opponent lookups scan it. It stays null for range questions.
		/// </summary>
		private List<QuestionButtonLayout> _buttonsLayout;
		private TextView _textView;
		private LinearLayout _body;
		private LinearLayout _tableLayout;
		private ImageLoader _imageLoader;
		private ImageView _imageView;
		private ScrollView _scrollView;
		private ImageView _opinionQuestionImageView;
		private BaseStyles _styles;
		/// <summary>
		/// The five drawables below are built once in InitColorStyles. The normal and highlighted
		/// ones are handed to every button and to the slider. The correct and pressed variants are
		/// assigned only when an answer is shown.
		/// </summary>
		private LayerDrawable _correctDrawable;
		private LayerDrawable _correctPressedDrawable;
		private LayerDrawable _wrongPressedDrawable;
		private LayerDrawable _normalBackground;
		private LayerDrawable _highlightedBackground;
		private QuestionRangeSlider _rangeSlider;

		/// <summary>
		/// The style is read from the cache key written by NewInstance. If nothing was saved under
		/// that key, or the value is not a BaseStyles, the cast yields null and the green/blue
		/// schema is used.
		/// </summary>
		public QuestionFragment()
		{
			_styles = FragmentCache.Instance.GetFragmentParameter("QuestionViewModelStyle") as BaseStyles;
			if (_styles == null)
			{
				_styles = BaseStyles.GetSchema("green", "blue");
			}
		}

		public QuestionViewModel QuestionViewModel { get; set; }
		public event EventHandler QuestionButtonClicked;

		/// <summary>
		/// The style is saved before construction because the constructor reads it back from the
		/// cache. The key is shared, so the fragment uses whichever style was saved last.
		/// </summary>
		public static QuestionFragment NewInstance(BaseStyles style)
		{
			FragmentCache.Instance.SaveFragmentParameter("QuestionViewModelStyle", style);
			return new QuestionFragment{Arguments = new Bundle()};
		}

		/// <summary>
		/// Order matters here: views must be found before InitColorStyles tints them.
		/// InitColorStyles must run before ViewModelToView, because DrawAnswers and DrawRangeAnswer
		/// pass the tinted backgrounds on.
		/// </summary>
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View rootView = inflater.Inflate(Resource.Layout.Question, container, false);
			_textView = rootView.FindViewById<BaseTextView>(Resource.Id.QuestionView);
			_textView.Text = string.Empty;
			_body = rootView.FindViewById<LinearLayout>(Resource.Id.QuestionBodyLayout);
			_scrollView = rootView.FindViewById<ScrollView>(Resource.Id.QuestionLayout);
			_tableLayout = rootView.FindViewById<LinearLayout>(Resource.Id.QuestionTable);
			_imageView = rootView.FindViewById<ImageView>(Resource.Id.QuestionImageView);
			_imageLoader = new ImageLoader(Activity, 1024);
			_opinionQuestionImageView = rootView.FindViewById<ImageView>(Resource.Id.opinionQuestionView);

			InitColorStyles();
			ViewModelToView();

			return rootView;
		}

		/// <summary>
		/// Matches only the exact culture names listed, so a name such as "fr-CH" or any other
		/// language keeps the image the layout already holds.
		/// </summary>
		private void SelectOpinionQuestionImage()
		{
			switch (Locale.Instance.CultureInfo.Name)
			{
				case "fr":
					_opinionQuestionImageView.SetImageResource(Resource.Drawable.question_opinion_title_fr);
					break;
				case "de":
					_opinionQuestionImageView.SetImageResource(Resource.Drawable.question_opinion_title_de);
					break;
				case "it":
					_opinionQuestionImageView.SetImageResource(Resource.Drawable.question_opinion_title_it);
					break;
				case "rm":
					_opinionQuestionImageView.SetImageResource(Resource.Drawable.question_opinion_title_rm);
					break;
			}
		}

		/// <summary>
		/// Subscribing here and unsubscribing in OnPause keeps a single Click subscription per
		/// button across pause/resume cycles.
		/// </summary>
		public override void OnResume()
		{
			base.OnResume();
			AddEventHandlers();
		}

		public override void OnPause()
		{
			base.OnPause();
			RemoveEventHandlers();
		}


		/// <summary>
		/// Each LayerDrawable is loaded and its layers are recoloured by layer id. The casts assume
		/// those layers are gradients, or bitmaps for option_button_final. The local gradient and
		/// bitmap variables are reused for each drawable in turn.
		/// </summary>
		private void InitColorStyles()
		{
			//Texts
			_textView.SetTextColor(_styles.ColorText.GetValue());
			_scrollView.SetBackgroundColor(_styles.ColorBackground.GetValue());
			_tableLayout.SetBackgroundColor(_styles.ColorBackgroundLayer.GetValue());
			_opinionQuestionImageView.SetBackgroundColor(_styles.ColorBackground.GetValue());
			//Background styles
			_normalBackground = (LayerDrawable) Activity.Resources.GetDrawable(Resource.Drawable.question_normal);
			GradientDrawable gradientNormalBackground = (GradientDrawable) _normalBackground.FindDrawableByLayerId(Resource.Id.option_button_background);
			gradientNormalBackground.SetColor(_styles.ColorButtonBackground.GetValue().ToArgb());
			_highlightedBackground = (LayerDrawable) Activity.Resources.GetDrawable(Resource.Drawable.option_button);
			GradientDrawable gradientBackground = (GradientDrawable) _highlightedBackground.FindDrawableByLayerId(Resource.Id.option_button_center);
			gradientBackground.SetColor(_styles.ColorButtonBackgroundActive.GetValue().ToArgb());
			GradientDrawable gradientTop = (GradientDrawable) _highlightedBackground.FindDrawableByLayerId(Resource.Id.option_button_top);
			gradientTop.SetColor(_styles.ColorButtonBackgroundActive.GetValue().ToArgb());

			_correctDrawable = (LayerDrawable)Activity.Resources.GetDrawable(Resource.Drawable.option_correct);
			gradientNormalBackground = (GradientDrawable)_correctDrawable.FindDrawableByLayerId(Resource.Id.option_button_background);
			gradientNormalBackground.SetColor(_styles.ColorButtonBackground.GetValue().ToArgb());
			BitmapDrawable bitmapFinalDrawable = (BitmapDrawable)_correctDrawable.FindDrawableByLayerId(Resource.Id.option_button_final);
			// The Multiply filter tints the final-state bitmap with the button text colour.
			bitmapFinalDrawable.SetColorFilter(_styles.ColorButtonText.GetValue(), PorterDuff.Mode.Multiply);

			_correctPressedDrawable = (LayerDrawable)Activity.Resources.GetDrawable(Resource.Drawable.option_correct_highlighted);
			gradientTop = (GradientDrawable)_correctPressedDrawable.FindDrawableByLayerId(Resource.Id.option_button_top);
			gradientBackground = (GradientDrawable)_correctPressedDrawable.FindDrawableByLayerId(Resource.Id.option_button_center);
			gradientTop.SetColor(_styles.ColorButtonBackgroundActive.GetValue().ToArgb());
			gradientBackground.SetColor(_styles.ColorButtonBackgroundActive.GetValue().ToArgb());
			bitmapFinalDrawable = (BitmapDrawable)_correctPressedDrawable.FindDrawableByLayerId(Resource.Id.option_button_final);
			bitmapFinalDrawable.SetColorFilter(_styles.ColorButtonText.GetValue(), PorterDuff.Mode.Multiply);

			_wrongPressedDrawable = (LayerDrawable)Activity.Resources.GetDrawable(Resource.Drawable.option_wrong_highlighted);
			gradientTop = (GradientDrawable)_wrongPressedDrawable.FindDrawableByLayerId(Resource.Id.option_button_top);
			gradientTop.SetColor(_styles.ColorButtonBackgroundActive.GetValue().ToArgb());
			gradientBackground = (GradientDrawable)_wrongPressedDrawable.FindDrawableByLayerId(Resource.Id.option_button_center);
			gradientBackground.SetColor(_styles.ColorButtonBackgroundActive.GetValue().ToArgb());
			bitmapFinalDrawable = (BitmapDrawable)_wrongPressedDrawable.FindDrawableByLayerId(Resource.Id.option_button_final);
			bitmapFinalDrawable.SetColorFilter(_styles.ColorButtonText.GetValue(), PorterDuff.Mode.Multiply);
		}
			
		private void ViewModelToView()
		{
			// Without a view model the views keep their empty text and no options are added.
			if (QuestionViewModel == null)
			{
				return;
			}
				
			UpdateQuestion();
			UpdateOptions();
		}

		private void UpdateQuestion()
		{
			if (_textView != null)
			{
				_textView.Text = QuestionViewModel.Model.Name;

				if (QuestionViewModel.IsOpinionQuestion)
				{
					SelectOpinionQuestionImage();
				}
				_opinionQuestionImageView.Visibility = QuestionViewModel.IsOpinionQuestion ? ViewStates.Visible : ViewStates.Gone;

				// ApplyDimension converts dp to pixels using the screen density; at density 2.0,
				// 50dp gives 100px and 10dp gives 20px.
				int topMarginDp = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 50, Activity.Resources.DisplayMetrics);
				int topMarginOpDp = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 10, Activity.Resources.DisplayMetrics);
				// The existing layout parameters are edited in place. The cast assumes the text
				// view sits in a LinearLayout.
				var layout = (LinearLayout.LayoutParams)_textView.LayoutParameters;
				layout.TopMargin = QuestionViewModel.IsOpinionQuestion ? topMarginOpDp : topMarginDp;
				_textView.TextSize = QuestionViewModel.IsOpinionQuestion ? 17.0f : 20.0f;

				// A question picture overrides the text size chosen just above, so any question
				// with an image uses 17.
				if (!String.IsNullOrEmpty(QuestionViewModel.Model.Image))
				{
					_textView.TextSize = 17.0f;
					_imageView.Visibility = ViewStates.Visible;
					_imageLoader.DisplayImage(QuestionViewModel.Model.Image, _imageView, Resource.Drawable.others_loading);
				}
				else
				{
					_imageView.Visibility = ViewStates.Gone;
				}
			}		
		}

		private void UpdateOptions()
		{
			if (QuestionViewModel.Model == null)
			{
				return;
			}
			// Range questions get a slider instead of option buttons; every other type uses the
			// button grid.
			if (QuestionViewModel.Model.QuestionTypeHelper == Core.Model.QuestionTypeEnum.RANGE)
			{
				DrawRangeAnswer();
			}
			else
			{
				DrawAnswers();
			}
		}

		private void DrawAnswers()
		{
			if (QuestionViewModel.Model.Options == null)
			{
				return;
			}

			int column = 0;
			LinearLayout row = null;
			_buttonsLayout = new List<QuestionButtonLayout>();

			// One long label (16 or more characters) switches the whole grid to one column.
			// Example: five short options give rows [0,1], [2,3], [4]. If any label is long, each
			// option gets its own row and column is always 0.
			int column_count = 2;
			if (QuestionViewModel.Model.Options.Count(o => o.DisplayName.Length >= 16) > 0)
			{
				column_count = 1;
			}

			for (int i = 0; i < QuestionViewModel.Model.Options.Count; i++)
			{
				Option option = QuestionViewModel.Model.Options[i];

				// A new row starts whenever the index reaches a multiple of the column count, so
				// the row variable is always set before the first AddView below.
				if (i % column_count == 0)
				{
					row = CreateRow();
					_tableLayout.AddView(row);
				}

				column = i % column_count;

				// Is the last question
				bool isLastQuestion = (i == (QuestionViewModel.Model.Options.Count - 1));

				// Is Left Column
				bool isLeftColumn = (i % 2 == 0);

				QuestionButtonLayout questionButtonLayout = new QuestionButtonLayout(Activity, column, option, column_count, isLeftColumn, isLastQuestion, _normalBackground, _highlightedBackground, _styles.ColorButtonText.GetValue());
				_buttonsLayout.Add(questionButtonLayout);
				row.AddView(questionButtonLayout);
			}
		}
			
		/// <summary>
		/// The slider is added to the body rather than the table, and the table is hidden. The
		/// button loops in the handler methods therefore find no rows for range questions.
		/// </summary>
		private void DrawRangeAnswer()
		{
			_rangeSlider = new QuestionRangeSlider(Activity, QuestionViewModel, _normalBackground, _highlightedBackground, _styles);
			_body.AddView(_rangeSlider);
			_tableLayout.Visibility = ViewStates.Gone;
		}


		private LinearLayout CreateRow()
		{
			LinearLayout row = new LinearLayout(Activity);
			row.Orientation = Orientation.Horizontal;
			// Each row spans the full width and is as tall as its tallest button.
			LinearLayout.LayoutParams rowLayout = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
			row.LayoutParameters = rowLayout;
			return row;
		}

		private void HandleClick(object sender, System.EventArgs e)
		{
			QuestionButton selectedButton = sender as QuestionButton;
			// The clicked button is assumed to sit two levels below its QuestionButtonLayout.
			QuestionButtonLayout clickedQuestionButtonLayout = (QuestionButtonLayout) selectedButton.Parent.Parent;

			if (clickedQuestionButtonLayout != null)
			{
				// Handlers are removed and buttons disabled first, so a second tap cannot answer
				// again.
				RemoveEventHandlers();

				// SetAnswer must run before ShowAnswer, which reads AnswerIsCorrect from the view
				// model.
				QuestionViewModel.SetAnswer(clickedQuestionButtonLayout.Button.Option);

				if (!QuestionViewModel.IsOpinionQuestion)
				{
					// The chosen button is excluded, so when the player picked the right option it
					// keeps the pressed-correct look instead of the plain correct one.
					QuestionButton correctQuestionButton = GetCorrectAnswerButton(clickedQuestionButtonLayout.Button);
					QuestionButtonLayout opponentLayout = GetOpponentAnswerLayout();

					ShowAnswer(clickedQuestionButtonLayout.Button);

					if (correctQuestionButton != null)
					{
						correctQuestionButton.Background = _correctDrawable;
					}

					if (opponentLayout != null)
					{
						ShowOpponentAnswer(opponentLayout);
					}
				}

				// Raised for opinion and scored questions alike, with fresh empty event args.
				if (QuestionButtonClicked != null)
				{
					QuestionButtonClicked(sender, new EventArgs());
				}
			}
		}

		private void ShowAnswer(QuestionButton selectedButton)
		{
			if (QuestionViewModel.AnswerIsCorrect)
			{
				selectedButton.Background = _correctPressedDrawable;
			}
			else
			{
				selectedButton.Background = _wrongPressedDrawable;
			}
		}

		private void ShowOpponentAnswer(QuestionButtonLayout layout)
		{
			layout.OpponentAnswer.Visibility = ViewStates.Visible;
			layout.UpdateOpponentAnswerImage(_styles.IsButtonDarkText());
		}

		/// <summary>
		/// If several options are flagged correct, the last one in grid order (other than the
		/// excluded button) is returned. It is null when none qualifies.
		/// </summary>
		private QuestionButton GetCorrectAnswerButton(QuestionButton excludeButton)
		{
			QuestionButton correctQuestionButton = null;
			foreach (QuestionButtonLayout layout in _buttonsLayout)
			{
				if (layout.Button.Option.IsCorrect && layout.Button != excludeButton)
				{
					correctQuestionButton = layout.Button;
				}
			}
			return correctQuestionButton;
		}

		/// <summary>
		/// Returns the last layout whose option is marked as the opponent's choice, or null if
		/// there is none.
		/// </summary>
		private QuestionButtonLayout GetOpponentAnswerLayout()
		{
			QuestionButtonLayout opponentLayout = null;
			foreach (QuestionButtonLayout layout in _buttonsLayout)
			{
				if (layout.Button.Option.IsOpponentChoice)
				{
					opponentLayout = layout;
				}
			}
			return opponentLayout;
		}

		/// <summary>
		/// Forwards the slider's choice as the same event the buttons raise, passing the original
		/// sender and args through.
		/// </summary>
		private void HandleRangeChoosen(object sender, System.EventArgs e)
		{
			if (QuestionButtonClicked != null)
			{
				QuestionButtonClicked(sender, e);
			}
		}
			
		/// <summary>
		/// Walks every row of the table and every button layout in each row, then subscribes to
		/// each button's Click event.
		/// </summary>
		private void AddEventHandlers()
		{
			if (_rangeSlider != null)
			{
				_rangeSlider.Choosen += HandleRangeChoosen;
			}
			for (int i = 0; i < _tableLayout.ChildCount; i++)
			{
				LinearLayout layout = _tableLayout.GetChildAt(i) as LinearLayout;
				if (layout != null)
				{
					for (int j = 0; j < layout.ChildCount; j++)
					{
						QuestionButtonLayout buttonLayout = layout.GetChildAt(j) as QuestionButtonLayout;
						if (buttonLayout.Button != null)
						{
							buttonLayout.Button.Click += new EventHandler(HandleClick);
						}
					}
				}
			}
		}

		/// <summary>
		/// Besides unsubscribing, this marks every button Disabled. AddEventHandlers does not clear
		/// that flag. It runs both on pause and right after an answer is given.
		/// </summary>
		private void RemoveEventHandlers()
		{
			if (_rangeSlider != null)
			{
				_rangeSlider.Choosen -= HandleRangeChoosen;
			}
			for (int i = 0; i < _tableLayout.ChildCount; i++)
			{
				LinearLayout layout = _tableLayout.GetChildAt(i) as LinearLayout;
				if (layout != null)
				{
					for (int j = 0; j < layout.ChildCount; j++)
					{
						QuestionButtonLayout buttonLayout = layout.GetChildAt(j) as QuestionButtonLayout;
						if (buttonLayout != null)
						{
							buttonLayout.Button.Disabled = true;
							buttonLayout.Button.Click -= HandleClick;
						}
					}
				}
			}
		}
	}
}

using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using App.Core.Styles;

namespace App.Views
{
	/// <summary>
	/// Bar above a running quiz: the question number, the seconds left and the score. It builds
	/// its own children from its layout, so the screen's layout holds only the bar itself.
	/// </summary>
	public class ScoreToolbar : LinearLayout
	{
		BaseTextView _questionValue;
		BaseTextView _countdownValue;
		BaseTextView _scoreValue;
		int _score;

		public ScoreToolbar (Context context) : base (context)
		{
			Initialize ();
		}

		public ScoreToolbar (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			Initialize ();
		}

		public ScoreToolbar (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
		{
			Initialize ();
		}

		protected virtual int LayoutResource {
			get { return Resource.Layout.ScoreToolbarLayout; }
		}

		void Initialize ()
		{
			View view = Inflate (Context, LayoutResource, null);
			AddView (view);

			_questionValue = view.FindViewById<BaseTextView> (Resource.Id.toolbarQuestionValue);
			_countdownValue = view.FindViewById<BaseTextView> (Resource.Id.toolbarCountdownValue);
			_scoreValue = view.FindViewById<BaseTextView> (Resource.Id.toolbarScoreValue);
			_scoreValue.Text = "0";

			OnViewInflated (view);
		}

		/// <summary>
		/// Lets a subclass look up the views its own layout adds.
		/// </summary>
		protected virtual void OnViewInflated (View view)
		{
		}

		public virtual void UpdateColors (BaseStyles styles)
		{
			SetBackgroundColor (styles.ColorBackgroundLayer.GetValue ());
			_questionValue.SetTextColor (styles.ColorText.GetValue ());
			_countdownValue.SetTextColor (styles.ColorText.GetValue ());
			_scoreValue.SetTextColor (styles.ColorText.GetValue ());
		}

		/// <summary>
		/// The index counts from 0, so index 2 of 10 shows "3/10".
		/// </summary>
		public void UpdateCurrentQuestion (int index, int total)
		{
			_questionValue.Text = string.Format ("{0}/{1}", index + 1, total);
		}

		public void UpdateScore (int score, BaseStyles styles, bool animated)
		{
			UpdateNumber (_scoreValue, _score, score, styles, animated);
			_score = score;
		}

		public void UpdateCountdown (int countdown, BaseStyles styles, bool animated)
		{
			_countdownValue.SetTextColor (styles.ColorText.GetValue ());
			_countdownValue.Text = countdown.ToString ();

			if (animated)
				new AnimationHelper ().Bump (_countdownValue, null, 1.2f, 0.3);
		}

		public void UpdateVisiblity (bool visible)
		{
			Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
		}

		/// <summary>
		/// Animated, the value counts up from the one shown before and bumps at the end; a lower
		/// value is set at once, as the counter only counts up.
		/// </summary>
		protected void UpdateNumber (BaseTextView textView, int fromValue, int toValue, BaseStyles styles, bool animated)
		{
			textView.SetTextColor (styles.ColorText.GetValue ());

			if (animated && toValue > fromValue) {
				new AnimationHelper ().IncrementToNumber (textView, fromValue, toValue, () => {
					new AnimationHelper ().Bump (textView);
				});
			} else {
				textView.Text = toValue.ToString ();
			}
		}
	}
}

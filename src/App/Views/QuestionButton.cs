using System;
using Android.Content;
using Android.Util;
using Android.Graphics;
using App.Core.Model;
using Android.Runtime;

namespace App.Views
{
	/// <summary>
	/// Classe représentant un bouton de question
	/// </summary>
	public class QuestionButton : NormalButton
	{
		/// <summary>
		/// Search stops once the upper and lower sizes are within half a pixel.
		/// </summary>
		private const float Threshold = 0.5f;
		private const float DefaultMinTextSize = 10f;

		private Paint _textPaint;

		public QuestionButton(Context context) : base(context)
		{
			Initialise(context, null);
		}

		public QuestionButton(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialise(context, attrs);
		}

		public QuestionButton(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialise(context, attrs);
		}

		public QuestionButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
			Initialise(null, null);
		}

		// Custom variable
		public QuestionTypeEnum Type { get; set; }
		public Option Option { get; set; }
		public bool? Correct { get; set; }
		public bool Value { get; set; }

		private void Initialise(Context context, IAttributeSet attrs)
		{
			// Paint variable
			_textPaint = new Paint();
			_textPaint.SetTypeface(Typeface);

			if (context != null)
			{
				// Both bounds start at the current size; a context-less (JNI) construction leaves
				// them at 0.
				MinTextSize = TextSize;
				PreferredTextSize = TextSize;
			}
		}

		public float MinTextSize { get; set; }
		public float PreferredTextSize { get; set; }

		public bool Refit { get; set; }

		/// <summary>
		/// Refitting only ever shrinks text. PreferredTextSize is the upper bound, and the final
		/// size is the lower bound, which fits.
		/// </summary>
		protected void RefitText(String text, int textWidth)
		{
			// Sanity check if view hasn't beem loaded yet
			if (textWidth <= 0 || string.IsNullOrWhiteSpace(text)) {
				return;
			}

			// Disable if view is not allow to refit text
			if (!Refit)
			{
				return;
			}

			// Get width available considering texview padding
			int availableTextWidth = textWidth - PaddingLeft - PaddingRight;

			// Binary search all available range
			float upper = PreferredTextSize, lower = MinTextSize;
			while (upper - lower > Threshold) {
				float size = (upper + lower) / 2;
				_textPaint.TextSize = size;
				if (_textPaint.MeasureText(text) >= availableTextWidth) {
					upper = size;
				}
				else {
					lower = size;
				}
			}
			// The search narrows copies of the bounds, so a later refit, e.g. at another width,
			// searches the whole range again.
			SetTextSize(ComplexUnitType.Px, lower);
		}

		protected override void OnTextChanged(Java.Lang.ICharSequence text, int start, int before, int after)
		{
			base.OnTextChanged(text, start, before, after);
			RefitText(text.ToString(), Width);
		}

		protected override void OnDraw(Canvas canvas)
		{
			base.OnDraw(canvas);
		}

		protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
		{
			base.OnSizeChanged(w, h, oldw, oldh);
			// Only width changes affect the fit, so height-only changes skip the search.
			if (w != oldw) {
				RefitText(Text, Width);
			}
		}

		public override float TextSize { 
			get { 
				return base.TextSize;
			} 
			// Setting a size resets the upper search bound, so the next refit can grow back up to
			// it.
			set { 
				base.TextSize = value;
				PreferredTextSize = value;
			} 
		}
	}
}

// Stand-in for Android.Widget.TextView, Button and EditText (Mono.Android): text views keep their text, hint, error, colours and size, and raise their text and editor-action events.
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
	public partial class TextView : View
	{
		string text = string.Empty;
		float textSize;

		public TextView (Context context) : base (context)
		{
		}

		public TextView (Context context, IAttributeSet attrs) : this (context, attrs, 0)
		{
		}

		// The keyboard's action key from android:imeOptions ("actionSearch" is ImeAction.Search).
		public TextView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
			ImeAction action;
			var ime = attrs == null ? null : attrs.GetAttributeValue (Android.Content.Res.Resources.AndroidNs, "imeOptions");
			if (ime != null && ime.StartsWith ("action") && Enum.TryParse (ime.Substring (6), out action))
				ImeOptions = action;
		}

		protected TextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public event EventHandler<EditorActionEventArgs> EditorAction;

		public string Text {
			get { return text; }
			set {
				var old = text;
				text = value ?? string.Empty;
				OnTextChanged (new Java.Lang.String (text), 0, old.Length, text.Length);
			}
		}

		public ImeAction ImeOptions { get; set; }
		public string Hint { get; set; }
		public string Error { get; set; }
		public Typeface Typeface { get; set; }
		public int CurrentTextColor { get; private set; }
		public int CurrentHintTextColor { get; private set; }

		public virtual float TextSize {
			get { return textSize > 0 ? textSize : TypedValue.ApplyDimension (ComplexUnitType.Sp, 14, Resources.DisplayMetrics); }
			set { SetTextSize (ComplexUnitType.Sp, value); }
		}

		public void SetTextSize (ComplexUnitType unit, float size)
		{
			textSize = TypedValue.ApplyDimension (unit, size, Resources.DisplayMetrics);
		}

		public void SetTextColor (Color color)
		{
			CurrentTextColor = color.ToArgb ();
		}

		public void SetHintTextColor (Color color)
		{
			CurrentHintTextColor = color.ToArgb ();
		}

		/// <summary>
		/// This does nothing here, while Android limits the view to one horizontally scrolling
		/// line.
		/// </summary>
		public void SetSingleLine ()
		{
		}

		/// <summary>
		/// The style is ignored in this stub; Android applies it, faking bold or italic when the
		/// typeface lacks that style.
		/// </summary>
		public virtual void SetTypeface (Typeface tf, TypefaceStyle style)
		{
			Typeface = tf;
		}

		protected virtual void OnTextChanged (Java.Lang.ICharSequence text, int start, int lengthBefore, int lengthAfter)
		{
		}

		/// <summary>
		/// Only the event is raised; Android also moves focus on Next and hides the keyboard on
		/// Done when no listener handles the action.
		/// </summary>
		public virtual void OnEditorAction (ImeAction actionCode)
		{
			EditorAction?.Invoke (this, new EditorActionEventArgs (false, actionCode));
		}

		public partial class EditorActionEventArgs : EventArgs
		{
			public EditorActionEventArgs (bool handled, ImeAction actionId)
			{
				Handled = handled;
				ActionId = actionId;
			}

			public bool Handled { get; set; }
			public ImeAction ActionId { get; private set; }
		}
	}

	public partial class Button : TextView
	{
		public Button (Context context) : base (context)
		{
		}

		public Button (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public Button (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		protected Button (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public partial class EditText : TextView
	{
		public EditText (Context context) : base (context)
		{
		}

		public EditText (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public EditText (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}
	}
}

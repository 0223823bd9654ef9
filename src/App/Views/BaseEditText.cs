/*
 * EditText that takes its font from XML the same way as BaseButton, pads its left edge by 10 dp
 * and can follow an ISyntaxValidator. When the validator reports an IsValid change, the field's
 * Error shows the first violation message or is cleared.
 */
using System;

using Android.Content;
using Android.Util;
using Android.Widget;

using Ixsavik.DataValidation;

using App.Helpers;
using Android.Graphics;
using System.ComponentModel;

namespace App.Views
{
	public class BaseEditText : EditText
	{
		private Context _context;

		private ISyntaxValidator _validator;

		public BaseEditText(Context context) : base(context)
		{
			this._context = context;

			this.Init();
		}

		public BaseEditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
			this._context = context;

			this.Init();
		}

		public BaseEditText(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			this._context = context;
			var styles = context.ObtainStyledAttributes(attrs, Resource.Styleable.customfont);
			string fontName = null;
			for (int i = 0, count = styles.IndexCount; i < count; ++i)
			{
				int attr = styles.GetIndex(i);
				if (attr == Resource.Styleable.customfont_fontName)
				{
					fontName = styles.GetString(attr);
				}
			}
			styles.Recycle();
			try
			{
				Typeface tf = Helpers.FontCache.GetFont(context, fontName);
				this.Typeface = tf;

			} catch (Exception e)
			{
			}
			this.Init();
		}

		public ISyntaxValidator Validator
		{
			get { return this._validator; }
			// Unsubscribes from the previous validator before switching, so only the current one
			// updates this field, and copies the new validator's Input into Text.
			set {
				if (this._validator != null)
					this._validator.PropertyChanged -= _validator_PropertyChanged;
				
				this._validator = value;
				if (this._validator != null)
					this.Text = this._validator.Input;

				if (this._validator != null)
					this._validator.PropertyChanged += _validator_PropertyChanged;
			}
		}

		/// <summary>
		/// Disabling swaps in the disabled background and marks the validator valid, so a disabled
		/// field is not held to its rules.
		/// </summary>
		public void SetEnabled(bool value = true)
		{
			this.Enabled = value;
			if (value)
				this.SetBackgroundDrawable(this._context.Resources.GetDrawable(Resource.Drawable.selector_edit_texbox));
			else
			{
				this.SetBackgroundDrawable(this._context.Resources.GetDrawable(Resource.Drawable.selector_edit_texbox_disabled));

				if (this.Validator != null)
					this.Validator.IsValid = true;
			}
		}

		private void Init()
		{
			// 10 dp converted to pixels, for example 20 px at density 2.0; the other padding
			// values are kept.
			int paddingPixel = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 10, this._context.Resources.DisplayMetrics);
			this.SetPadding(paddingPixel, this.PaddingTop, this.PaddingRight, this.PaddingBottom);
		}

		/// <summary>
		/// Drops the validator subscription so the validator's event no longer refers to this view.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			if (this._validator != null)
				this._validator.PropertyChanged -= _validator_PropertyChanged;
		}

		private void _validator_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "IsValid")
				UpdateError();
		}

		public void UpdateError()
		{
			if (this.Validator.IsValid)
				this.Error = null;
			else
				this.Error = this.Validator.ViolationsMessages[0];
		}
	}
}

/*
 * Button that, when inflated from XML, reads the fontName attribute of the customfont styleable
 * and applies that font through FontCache; the other constructors leave the default typeface.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;

namespace App.Views
{
	public class BaseButton : Button
	{
		public BaseButton(Context context) : base(context)
		{
			this.Initialize();
		}

		public BaseButton(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
			this.Initialize();
		}

		public BaseButton(Context context, IAttributeSet attrs) : base(context, attrs)
		{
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
			// With no fontName attribute, the null name makes the dictionary lookup throw. That,
			// like any failed load, is caught, and the default typeface stays.
			try
			{
				Typeface tf = Helpers.FontCache.GetFont(context, fontName);
				this.Typeface = tf;

			} catch (Exception e)
			{
			}

			this.Initialize();
		}

		public BaseButton(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			this.Initialize();
		}

		private void Initialize()
		{

		}
	}
}

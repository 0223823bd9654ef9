/*
 * TextView that, when inflated from XML, applies the font named by the customfont fontName
 * attribute through FontCache; other constructors keep the default typeface.
 */
using System;

using Android.Content;
using Android.Util;
using Android.Widget;
using Android.Graphics;

namespace App.Views
{
	public class BaseTextView : TextView
	{
		public BaseTextView(Context context) : base(context)
		{
			this.Initialize();
		}

		public BaseTextView(Context context, IAttributeSet attrs) : base(context, attrs)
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
			// A missing attribute or a font that fails to load is caught here, leaving the default
			// typeface.
			try
			{
				Typeface tf = Helpers.FontCache.GetFont(context, fontName);
				this.Typeface = tf;

			} catch (Exception e)
			{
			}
			this.Initialize();
		}

		public BaseTextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{

			this.Initialize();
		}

		private void Initialize()
		{
		}
	}
}

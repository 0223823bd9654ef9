/*
 * Keeps one Typeface per asset path in a static dictionary, loading it with
 * Typeface.CreateFromAsset on the first request and returning the stored instance on every later
 * call.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;

namespace App.Helpers
{
	public class FontCache
	{
		public static Dictionary<string, Typeface> fontMap = new Dictionary<string, Typeface>();

		public FontCache()
		{

		}
		public static Typeface GetFont(Context context, string fontName)
		{
			if (FontCache.fontMap.ContainsKey(fontName))
			{
				return FontCache.fontMap [fontName];
			}

			Typeface tempLoadedTypeFace = Typeface.CreateFromAsset(context.Assets, fontName);
			FontCache.fontMap.Add(fontName, tempLoadedTypeFace);

			return tempLoadedTypeFace;
		}
	}
}

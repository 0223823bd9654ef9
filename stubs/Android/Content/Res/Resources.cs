// Stand-in for Android.Content.Res (Mono.Android): the app's resources, the screen's metrics, assets and styled attributes.
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;

namespace Android.Content.Res
{
	public partial class Resources : Java.Lang.Object
	{
		Resources ()
		{
		}

		public static Resources System { get; } = new Resources ();

		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics { WidthPixels = 720, HeightPixels = 1280, Density = 2, ScaledDensity = 2 };

		public Color GetColor (int id)
		{
			return new Color (0);
		}

		public Drawable GetDrawable (int id)
		{
			return new GradientDrawable ();
		}
	}

	public sealed partial class AssetManager : Java.Lang.Object
	{
		internal AssetManager ()
		{
		}
	}

	public partial class TypedArray : Java.Lang.Object
	{
		readonly List<int> indices = new List<int> ();
		readonly Dictionary<int, string> values = new Dictionary<int, string> ();

		internal TypedArray (IAttributeSet set, int[] attrs)
		{
			for (int i = 0; set != null && i < set.AttributeCount; i++) {
				int index = Array.IndexOf (attrs, set.GetAttributeNameResource (i));
				if (index >= 0) {
					indices.Add (index);
					values [index] = set.GetAttributeValue (i);
				}
			}
		}

		public int IndexCount { get { return indices.Count; } }

		public int GetIndex (int at)
		{
			return indices [at];
		}

		public string GetString (int index)
		{
			string value;
			return values.TryGetValue (index, out value) ? value : null;
		}

		public void Recycle ()
		{
		}
	}
}

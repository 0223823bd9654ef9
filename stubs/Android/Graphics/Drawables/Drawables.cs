// Stand-in for Android.Graphics.Drawables (Mono.Android): drawables that keep their colour, alpha, bounds and layers.
using System.Collections.Generic;

namespace Android.Graphics.Drawables
{
	public abstract partial class Drawable : Java.Lang.Object
	{
		public virtual int Alpha { get; set; } = 255;
		public virtual int IntrinsicWidth { get { return -1; } }
		public Rect Bounds { get; } = new Rect ();
		Color colorFilter;

		public virtual Drawable Mutate ()
		{
			return this;
		}

		public virtual void SetAlpha (int alpha)
		{
			Alpha = alpha;
		}

		public void SetBounds (int left, int top, int right, int bottom)
		{
			Bounds.Set (left, top, right, bottom);
		}

		public void SetColorFilter (Color color, PorterDuff.Mode mode)
		{
			colorFilter = color;
		}
	}

	public partial class BitmapDrawable : Drawable
	{
		public BitmapDrawable (Android.Content.Res.Resources res, Bitmap bitmap)
		{
			Bitmap = bitmap;
		}

		public Bitmap Bitmap { get; private set; }
		public override int IntrinsicWidth { get { return Bitmap != null ? Bitmap.Width : -1; } }
	}

	public partial class ColorDrawable : Drawable
	{
		public ColorDrawable ()
		{
		}

		public ColorDrawable (Color color)
		{
			Color = color;
		}

		public Color Color { get; set; }
	}

	public partial class GradientDrawable : Drawable
	{
		public GradientDrawable ()
		{
		}

		public Color Color { get; private set; }

		public void SetColor (int argb)
		{
			Color = new Color (argb);
		}
	}

	public partial class LayerDrawable : Drawable
	{
		readonly Drawable[] layers;
		readonly int[] ids;

		public LayerDrawable (Drawable[] layers)
		{
			this.layers = layers;
			ids = new int [layers.Length];
		}

		public void SetId (int index, int id)
		{
			ids [index] = id;
		}

		public Drawable FindDrawableByLayerId (int id)
		{
			int index = System.Array.LastIndexOf (ids, id);
			return index < 0 ? null : layers [index];
		}
	}
}

// Part of the Android host stand-in: a colour as one ARGB int.
namespace Android.Graphics
{
	public partial struct Color
	{
		readonly int _argb;

		public Color (int argb)
		{
			_argb = argb;
		}

		public byte A { get { return (byte)(_argb >> 24); } }
		public byte R { get { return (byte)(_argb >> 16); } }
		public byte G { get { return (byte)(_argb >> 8); } }
		public byte B { get { return (byte)_argb; } }

		public int ToArgb ()
		{
			return _argb;
		}

		public static Color Argb (int alpha, int red, int green, int blue)
		{
			return new Color ((alpha << 24) | (red << 16) | (green << 8) | blue);
		}
	}
}

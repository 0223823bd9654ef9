/*
 * Holds red, green, blue and alpha as integers and converts them to an Android color through Argb;
 * the three-argument constructor leaves alpha at 255, so the color is opaque.
 */
namespace App.Core.Styles
{
	public class Color
	{
		protected int _red;
		protected int _green;
		protected int _blue;
		protected int _alpha = 255;

		public Color (int red, int green, int blue, int alpha)
		{
			_red = red;
			_green = green;
			_blue = blue;
			_alpha = alpha;
		}

		public Color (int red, int green, int blue)
		{
			_red = red;
			_green = green;
			_blue = blue;
		}

		// Converting to a string
		public override string ToString ()
		{
			return string.Format ("red = {0}, green = {1}, blue = {2}, alpha = {3}", _red, _green, _blue, _alpha);
		}

		public Android.Graphics.Color GetValue() {
			return Android.Graphics.Color.Argb(_alpha, _red, _green, _blue);
		}
	}
}

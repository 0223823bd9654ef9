// Part of the Android host stand-in: java.util.Locale, the device language taken from the current culture.
namespace Java.Util
{
	public partial class Locale : Java.Lang.Object
	{
		readonly string _name;

		Locale (string name)
		{
			_name = name;
		}

		/// <summary>
		/// "de-CH" gives "de_CH", as Java names it.
		/// </summary>
		public static Locale Default {
			get { return new Locale (System.Globalization.CultureInfo.CurrentCulture.Name.Replace ('-', '_')); }
		}

		public override string ToString ()
		{
			return _name;
		}
	}
}

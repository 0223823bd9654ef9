// Stand-in for Android.Net.Uri (Mono.Android): a web address, an app scheme or a file.
namespace Android.Net
{
	public partial class Uri : Java.Lang.Object, Android.OS.IParcelable
	{
		readonly string uriString;

		Uri (string uriString)
		{
			this.uriString = uriString;
		}

		public string Scheme {
			get {
				int colon = uriString.IndexOf (':');
				return colon > 0 ? uriString.Substring (0, colon) : null;
			}
		}

		public static Uri Parse (string uriString)
		{
			return new Uri (uriString);
		}

		public static Uri FromFile (Java.IO.File file)
		{
			return new Uri ("file://" + file.AbsolutePath);
		}

		public override string ToString ()
		{
			return uriString;
		}
	}
}

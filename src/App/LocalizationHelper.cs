using Ixsavik.Language;

namespace App
{
	/// <summary>
	/// Picks the resources that differ by app language.
	/// </summary>
	public static class LocalizationHelper
	{
		/// <summary>
		/// The "new" badge in the current language; German, the default language, for any other.
		/// </summary>
		public static int GetNewTopicImageResourceId ()
		{
			switch (Locale.Instance.CultureInfo.Name) {
			case "fr":
				return Resource.Drawable.new_flag_fr;
			case "it":
				return Resource.Drawable.new_flag_it;
			case "rm":
				return Resource.Drawable.new_flag_rm;
			default:
				return Resource.Drawable.new_flag_de;
			}
		}
	}
}

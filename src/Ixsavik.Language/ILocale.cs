using System;
using System.Globalization;

namespace Interfaces
{
	/// <summary>
	/// The app's language: chosen once at start, changed by ConfigureLanguage.
	/// </summary>
	public interface ILocale
	{
		string DefaultLanguage { get; }
		CultureInfo CultureInfo { get; }
		event EventHandler LanguageChanged;
		void Init ();
		void ConfigureLanguage (string lang);
		void RemoveLanguageConfiguration ();
	}
}

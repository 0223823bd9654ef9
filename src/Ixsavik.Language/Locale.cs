/*
 * Picks and holds the app's current CultureInfo from configuration, a saved "Language" preference
 * and the device locale. The constructor runs on first Instance access and tries a forced default
 * first, then a stored choice, then the device language. ConfigureLanguage and
 * RemoveLanguageConfiguration change or clear the saved choice. Every change goes through
 * SetCulture, which can raise LanguageChanged.
 */
using Interfaces;
using Java.Util;
using Ixsavik.Storage;
using System;
using System.Globalization;

namespace Ixsavik.Language 
{ 
	public interface IConfigLanguage 
	{ 
		string DefaultLanguage { get; }
		bool ForceDefaultLanguage { get; }
		string[] AllowedLanguages { get; }
	}

	public class Locale : ILocale
	{
		static Locale _instance;

		PreferenceStorage _storage;
		IConfigLanguage _config;
	    string _defaultLanguage;
		CultureInfo _cultureInfo;	    

        #region Constructor

        private Locale()
        {
			_config = (IConfigLanguage)Config.Instance<IConfigLanguage>();
		 	_storage = new PreferenceStorage();
	        _defaultLanguage = _config.DefaultLanguage;

			if(_config.ForceDefaultLanguage)
			{
                SetCulture(_defaultLanguage);
				return;
			}
			
			if(_storage.Exists("Language"))
			{
				SetCulture(_storage.GetString("Language"));
				return;
			}

			SetDeviceLanguage();	
        }
        #endregion

		#region Properties
		/// <summary>
		/// The first read builds the instance, which runs the constructor's language selection.
		/// </summary>
		public static Locale Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new Locale();
                }
                return _instance;
            }
            protected set
            {
                _instance = value;
            }
        }

        public string DefaultLanguage { get => _defaultLanguage; protected set => _defaultLanguage = value; }
        public CultureInfo CultureInfo { get => _cultureInfo; protected set => _cultureInfo = value; }

        public event EventHandler LanguageChanged;
		#endregion

		#region Public methods
		public void Init() {}

		public void ConfigureLanguage(string lang)
		{
			// A language equal to the current culture name returns at once, so nothing is written
			// to storage.
			if(lang == _cultureInfo.Name)
			{
				return;
			}
			
			// A language not listed in AllowedLanguages is ignored, with no culture change and no
			// stored value.
			foreach(string l in _config.AllowedLanguages)
			{
				if(l == lang)
				{
					SetCulture(lang);
					_storage.AddString("Language",lang);
					return;
				}
			}
		}
		#endregion

		#region Methods
		public void RemoveLanguageConfiguration()
		{
			_storage.Remove("Language");
			
			if(_config.ForceDefaultLanguage)
			{
				SetCulture(_config.DefaultLanguage);
                return;
			}
			
			SetDeviceLanguage();
		}

        protected void SetDeviceLanguage()
		{
			// Java formats the locale like "en_US", which becomes "en-US" and is then cut to "en",
			// so only two-letter allowed entries can match here.
			string deviceLanguage = Java.Util.Locale.Default.ToString().Replace("_","-");
			
			if(deviceLanguage.Length > 2)
			{
				deviceLanguage = deviceLanguage.Remove(2);
			}

			foreach(string l in _config.AllowedLanguages)
			{
				if(deviceLanguage == l)
				{
					SetCulture(deviceLanguage);
					return;
				}
			}

			// No allowed language matched the device's.
			SetCulture(_config.DefaultLanguage);
		}

        protected void SetCulture(string lang)
        {
			var previousCultureInfo = _cultureInfo;
			_cultureInfo = new CultureInfo(lang);
			// The constructor's first call has no previous culture and so never raises the event.
			// Later calls raise it only when the name differs.
			if(previousCultureInfo != null && previousCultureInfo.Name != _cultureInfo.Name && LanguageChanged != null)
			{
				LanguageChanged(this,EventArgs.Empty);
			}
		}
		#endregion
	}
}

/*
 * Turns resource keys into localized text through a string extension method. It looks a key up
 * first in a resource set for the current culture, then in one for the default language, and
 * returns the key itself when both give null or empty. Both ResourceManagers are built lazily and
 * cached in static fields. ResetInstances clears the cache, so the next lookup rebuilds both for
 * whatever the locale reports then.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Reflection;
using App.Core.Debug;

namespace App.Core
{
    public static class ElectionStrings
    {
        #region Properties

        private const string RESOURCE_FILE = "App.Core.Localization.ElectionStrings";

        #endregion

        #region Accessors

        private static ResourceManager _resourceManagerInstance;
        public static ResourceManager ResourceManagerInstance
        {
            get 
            {
                if (null == _resourceManagerInstance)
                {
                    var language = Ixsavik.Language.Locale.Instance.CultureInfo;
                    // The culture value is joined in as text, so the base name is the constant, an
                    // underscore, and however that value formats as a string.
                    var file = RESOURCE_FILE + "_" + language;
                    _resourceManagerInstance = new ResourceManager(file, typeof(ElectionStrings).Assembly);
                }

                return _resourceManagerInstance; 
            }
        }

        private static ResourceManager _defaultResourceManagerInstance;
        public static ResourceManager DefaultResourceManagerInstance
        {
            get 
            {
                if (null == _defaultResourceManagerInstance)
                {
                    var language = Ixsavik.Language.Locale.Instance.DefaultLanguage;
                    var file = RESOURCE_FILE + "_" + language;
                    _defaultResourceManagerInstance = new ResourceManager(file, typeof(ElectionStrings).Assembly);
                }

                return _defaultResourceManagerInstance; 
            }
        }

        /// <summary>
        /// Resets the instances.
        /// </summary>
        public static void ResetInstances()
        {
            // Call this after the locale changes; otherwise the cached managers keep serving
            // strings for the old culture and default language.
            _resourceManagerInstance = null;
            _defaultResourceManagerInstance = null;
        }

        #endregion

        #region Methods

        public static String Localize(this string key)
        {

            string s = ResourceManagerInstance.GetString(key);
            // An empty value counts as missing, so a resource deliberately set to "" still falls
            // through to the default language.
            if (String.IsNullOrEmpty(s))
            {
                Log.Console("No strings found in resource file looking for " + key + " in " + Ixsavik.Language.Locale.Instance.CultureInfo, "Fallback to " + Ixsavik.Language.Locale.Instance.DefaultLanguage);
                s = DefaultResourceManagerInstance.GetString(key);

                if (String.IsNullOrEmpty(s))
                {
                    Log.Console("No strings found in resource file when looking for " + key + " in " + Ixsavik.Language.Locale.Instance.DefaultLanguage);
                    // Returning the key gives callers visible text instead of null when no
                    // translation exists.
                    return key;
                }
            }

            return s;
        }

        #endregion
    }
}

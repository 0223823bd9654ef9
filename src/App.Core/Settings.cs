/*
 * Supplies the app's fixed configuration values through one shared Settings object that implements
 * the storage, language, API, quiz, notification and search config interfaces. Instance creates
 * that object lazily on first read. Init hands that same static object to Config.Register, so
 * Instance has to be read, or set by a subclass, before Init runs. Every property is a getter that
 * returns a literal or recomputes its value on each read; DatabasePath and BaseUrl are the only
 * ones that read outside state.
 */
using System;
using System.IO;
using Ixsavik;
using Ixsavik.Language;
using Ixsavik.Storage;
using App.Core.Comm;
using App.Core.Notification;

namespace App.Core
{
    /// <summary>
    /// Derives from Config and fills each config interface with read-only properties; none has a
    /// setter, so values change only in code or, for BaseUrl, through the environment.
    /// </summary>
    public class Settings
        : Config , IConfigSQLiteManager , IConfigLanguage , IConfigApi , IConfigQuiz , IConfigNotification , IConfigSearch
    {
        #region private variables

        /// <summary>
        /// Backing field for the shared object; it stays null until the Instance getter runs or a
        /// subclass assigns Instance.
        /// </summary>
        private static Settings _instance;

        #endregion

        #region constructor

        public Settings ()
        {
        }

        #endregion

        #region methods

        public void Init ()
        {
            // Registers the static field rather than this, so the object registered is the shared
            // one even when Init is called on a separately constructed Settings.
            Config.Register (_instance);
        }

        #endregion
        #region properties

        public static Settings Instance
        {
            get
            {
                // Creates the object on first read; later reads return the same object until a
                // subclass replaces it through the protected setter.
                if (_instance == null)
                {
                    _instance = new Settings ();
                }

                return _instance;
            }
            protected set
            {
                _instance = value;
            }
        }

        public String DatabasePath
        {
            get
            {
                // Rebuilt on each read from the platform's special folder, so App.db3 sits
                // directly inside that folder.
                return Path.Combine (Ixsavik.Platform.Environment.SpecialFolder, "App.db3");
            }
        }

        public Boolean StoreDateTimeAsTicks
        {
            get 
            {
                return false;
            }
        }

        public string DefaultLanguage
        {
            get
            {
                return "de";
            }
        }

        public Boolean ForceDefaultLanguage
        {
            get
            {
                return false;
            }
        }

        public String [] AllowedLanguages
        {
            get
            {
                // A new array is built on each read, so a caller that changes its copy does not
                // alter the list other callers see; DefaultLanguage "de" is its first entry.
                return new String []
                    { "de" , "fr" , "it" , "en" , "rm" };
            }
        }

        /*
            * Base URI for API calls
            */
        public String BaseUrl
        {
            get
            {
                // This ends with a slash, and the relative URIs below end with one but have none
                // at the start. Joining BaseUrl with ApiUri therefore gives a single slash at the
                // joint. QUIZ_SERVER_URL, when set, points it at another server, e.g.
                // "http://127.0.0.1:8000/" for the stand-in.
                return System.Environment.GetEnvironmentVariable ("QUIZ_SERVER_URL") ?? "https://www.quizserver.example/";
            }
        }

        /*
            * Common URI for API calls
            */
        public String ApiUri
        {
            get
            {
                return "api/v1/";
            }
        }

        /*
            * OAuthUri
            */
        public String OAuthUri
        {
            get
            {
                return "o/token/";
            }
        }

        /*
            * OAuthFacebookUri
            */
        public String OAuthFacebookUri
        {
            get
            {
                return "o/convert-token/";
            }
        }

        /*
            * Client ID for API calls
            */
        public String ClientId
        {
            get
            {
                return "YOUR_CLIENT_ID";
            }
        }

        /*
            * Client Secret for API calls
            */
        public String ClientSecret
        {
            get
            {
                return "YOUR_CLIENT_SECRET";
            }
        }

        public Int32 Countdown
        {
            get
            {
                return 20;
            }
        }

        public Int32 SuccessBound
        {
            get
            {
                return 55;
            }
        }

        public String ParseApplicationId
        {
            get
            {
                return "YOUR_PARSE_APPLICATION_ID";
            }
        }

        public String ParseDotNetKey
        {
            get
            {
                return "YOUR_PARSE_DOTNET_KEY";
            }
        }

        public Int32 PageSize
        {
            get
            {
                return 10;
            }
        }

        #endregion
    }
}

/*
 * Keeps one signed-in user for the app: its username in preference storage under "UserName", its
 * record in the local SQLite User table, and a cached copy in a static field. InitUser,
 * CreateNewUser, UpdateUser and LoginUser each get the user from the API, empty the User table and
 * save the new record; the last three also write the username to preferences. Assigning
 * CurrentUser raises UserChanged. Instance members derive registration state, an age bracket and a
 * language from the stored fields.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Ixsavik.Storage;
using System.Linq.Expressions;
using App.Core.Comm;
using Ixsavik.Language;
using SQLite;
using System.Globalization;

namespace App.Core.Model
{
    public class User
    {	
        static User _currentUser;

        public static event EventHandler<User> UserChanged;

        /// <summary>
        /// When nothing is cached and a username is stored, the getter loads the matching local
        /// row; with no stored username it returns null.
        /// </summary>
        public static User CurrentUser { get {
                if (_currentUser == null)
                {
                    var store = new Ixsavik.Storage.PreferenceStorage ();
                    if (store.Exists ("UserName")) {                        
                        string username = store.GetString("UserName");
                        _currentUser = SQLiteManager.SyncConnection.Get<User> (item => item.Username == username);
                    }
                }
                return _currentUser;
            }
            // Handlers get a null sender, and the new user may itself be null.
            private set {
                _currentUser = value;
                if (UserChanged != null)
                    UserChanged(null, _currentUser);
            }
        }

        /// <summary>
        /// Without a stored username a new account is created. With one, the user comes from the
        /// API. If the API reports no connection, the local row is used instead; if that lookup
        /// fails too, the API exception is rethrown.
        /// </summary>
        public static async Task<User> InitUser()
        {
            var store = new Ixsavik.Storage.PreferenceStorage ();
            var api = Api.Instance;

            if (!store.Exists ("UserName"))
            {
                User.CurrentUser = await User.CreateNewUser();
            }
            else
            {
                string username = store.GetString("UserName");
                try
                {
                    User.CurrentUser = await api.GetUser(username);
                    // Save always inserts, so the table is emptied first to keep it at a single
                    // user row.
                    SQLiteManager.SyncConnection.DeleteAll<User>();
                    User.CurrentUser.Save();
                    ApiResponseAnalyser.ValidateEmailStatus(User.CurrentUser);
                    ApiResponseAnalyser.ValidateAccountStatus(User.CurrentUser);
                }
                catch (Exception ex)
                {
                    // Only connection failures fall back to the local copy; any other error
                    // propagates.
                    if(ex is ApiConnectionException)
                    {
                        //no connection, get the locally stored
                        try
                        {
                            User.CurrentUser = SQLiteManager.SyncConnection.Get<User> (item => item.Username == username);
                        }
                        catch (Exception)
                        {
                            throw ex;
                        }
                    }
                    else 
                        throw ex;
                }
            }

            return User.CurrentUser;
        }

        public static async Task<User> CreateNewUser()
        {
            var store = new Ixsavik.Storage.PreferenceStorage ();
            var api = Api.Instance;
            // Clears any earlier authorization before a new account is requested.
            api.ResetAuthorization ();
            User.CurrentUser = await api.CreateUser();
            SQLiteManager.SyncConnection.DeleteAll<User>();
            User.CurrentUser.Save();
            //generate a temporary password
            api.GeneratePassword (User._currentUser.Username, Locale.Instance.CultureInfo.Name);
            // Once stored, the CurrentUser getter and InitUser find this user by that name.
            store.AddString ("UserName", User._currentUser.Username);

            return User.CurrentUser;
        }

        public static async Task<User> UpdateUser(User newUser)
        {
            var store = new Ixsavik.Storage.PreferenceStorage ();
            var api = Api.Instance;

            // Reads the field rather than the property, so a current user must already be loaded.
            // The stored username is replaced with the one the API returns, which keeps later
            // lookups working if the name changes.
            User.CurrentUser = await api.UpdateUser(User._currentUser.Username, newUser);
            SQLiteManager.SyncConnection.DeleteAll<User>();
            User.CurrentUser.Save();
            store.Remove("UserName");
            store.AddString ("UserName", User._currentUser.Username);

            return User.CurrentUser;
        }

        public static async Task<User> LoginUser(string username, string password)
        {
            var store = new Ixsavik.Storage.PreferenceStorage ();
            var api = Api.Instance;

            // Credentials are set on the API before the user is fetched with them.
            api.Authorize (username, password);
            User.CurrentUser = await api.GetUser(username);
            SQLiteManager.SyncConnection.DeleteAll<User>();
            User.CurrentUser.Save();
            store.Remove("UserName");
            store.AddString ("UserName", User._currentUser.Username);

            return User.CurrentUser;
        }

        public bool EmailIsInvalid {
            get {
                // Case-sensitive exact match on the two status values only.
                return string.Equals(RegistrationStatus, "timeout") || string.Equals(RegistrationStatus, "expired");
            }
        }

        /// <summary>
        /// Local key only, assigned by SQLite on insert.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        /// <summary>
        /// Marked Ignore, so it is never written to the table, and neither is Password.
        /// </summary>
        [Ignore]
        public string HashedUser { get; set; }

        public string EncryptedId { get; set; }
        public string Username { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string Zipcode { get; set; }
        public string Canton { get; set; }
        public string Language { get; set; }
        public string Email { get; set; }
        public string FacebookAccessToken { get; set; }
        [Ignore]
        public string Password { get; set; }
        public string Country { get; set; }
        public string Gender { get; set; }
        public string Birthyear { get; set; }

        public string RegistrationStatus { get; set; }
        public bool IsRegistered { get; set; }
        public bool IsFacebookEnabled { get; set; }

        public bool IsValidMember
        {
            get {
                return IsRegistered && HasFinishedRegistration;
            }
        }

        public bool IsIncompleteFacebookRegistration
        {
            get {
                return IsFacebookEnabled && !HasFinishedRegistration;
            }
        }

        public bool HasFinishedRegistration
        {
            get {
                // Country must be set, and for "CH" a zipcode is also needed: Country "CH" with an
                // empty Zipcode gives false, while Country "DE" with no zipcode gives true.
                return !(string.IsNullOrWhiteSpace (this.Country) || (this.Country=="CH" && string.IsNullOrWhiteSpace (Zipcode)));
            }
        }

        /// <summary>
        /// A non-zero year argument overrides Birthyear. int.Parse throws on a non-numeric
        /// Birthyear.
        /// </summary>
        public string GetAgeGroup(int year = 0)
        {
            int age = 0;
            string results = "-15";
            
            if (year == 0 && !string.IsNullOrWhiteSpace (Birthyear))
                year = int.Parse (Birthyear);
            
            // Age is counted by calendar year only, ignoring the birthday. Without a year the age
            // stays 0, in the first group.
            if (year != 0)
                age = ((DateTime.Now.Year) - year);
            
            // age groups 	16-25	26-35	36-45	46-55	56-65	66-75	76-85	86-
            if (age > 15)
                results = "16-25";
            // The checks are not chained with else, so each passed threshold overwrites the last:
            // a year 30 before the current year gives age 30, passes the >15 and >25 checks and
            // ends at "26-35". A future year gives a negative age and stays "-15".
            if (age > 25)
                results = "26-35";
            if (age > 35)
                results = "36-45";
            if (age > 45)
                results = "46-55";
            if (age > 55)
                results = "56-65";
            if (age > 65)
                results = "66-75";
            if (age > 75)
                results = "76-85";
            if (age > 85)
                results = "86-";
            return results;
        }

        public string GetLanguage()
        {
            // An empty or blank Language falls back to the app's current culture name.
            if (string.IsNullOrWhiteSpace (Language))
                return Locale.Instance.CultureInfo.ToString();
            else
                return Language;
        }

        public void Save()
        {
            // Inserts a new row every time; callers empty the table first.
            SQLiteManager.SyncConnection.Insert (this);

            // A non-empty Language also switches the app locale and resets the ElectionStrings
            // instances.
            if (!string.IsNullOrEmpty(Language)) {
                Locale.Instance.ConfigureLanguage (Language);
                ElectionStrings.ResetInstances ();
            }
        }
    }
}

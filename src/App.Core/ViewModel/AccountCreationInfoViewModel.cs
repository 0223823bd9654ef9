/*
 * Holds the account creation form and keeps two validity flags current as fields change. Each
 * mandatory setter stores its value in MandatoryAccountInfos and, for most fields, passes it to
 * that field's validator. It then reruns EvalMandatoryInfosValidity and raises change
 * notifications; BirthYear does the same with EvalOptionalInfosValidity. Country, language and
 * gender can each be read or set by display name, by code or by list index, and all three forms
 * share one stored code and a name/code dictionary. EvaluateFields and EvaluateOptionalFields call
 * Evaluate on the validators on demand and do not change either flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixsavik.DataValidation;
using App.Core.Model;


namespace App.Core.ViewModel
{
    #region Exceptions

    /// <summary>
    /// Carries no message, inner exception or extra data; only a parameterless constructor is
    /// declared.
    /// </summary>
    public class RegistrationRequiredException : Exception
    {
        public RegistrationRequiredException()
        {
        }
    }

    #endregion

    #region Models

    /// <summary>
    /// Storage for the fields that must be filled before IsMandoryInfosValid can become true;
    /// Country holds a country code such as "CH", not the display name.
    /// </summary>
    public class MandatoryAccountInfos
    {
        public MandatoryAccountInfos()
        {
        }

        public string Username { get; set; }

        public string Email { get; set; }

        public string Password { get; set; }

        public string Zip { get; set; }
        public string Country { get; set; }
    }

    /// <summary>
    /// Storage for the optional fields; Language and Gender hold codes such as "en" or "F", not
    /// display labels, and BirthYear is kept as text.
    /// </summary>
    public class OptionalAccountInfos
    {
        public OptionalAccountInfos()
        {
        }

        public String BirthYear { get; set; }
        public String Language { get; set; }

        public String Gender { get; set; }
    }

    #endregion

    /// <summary>
    /// Only the Username, Email, Password, Zip, Country, CountryCode and CountryIndex setters
    /// recompute IsMandoryInfosValid, and only BirthYear recomputes IsOptionalInfosValid; language
    /// and gender changes never touch either flag.
    /// </summary>
    public class AccountCreationInfoViewModel : ViewModelBase
    {
        #region Member Variables
        // to add/remove a mandatory info, edit the class above AND the EvalMandatoryInfosValidity method below
        private MandatoryAccountInfos _mandatoryAccountInfos;
        // to add/remove a optional info, edit the class above AND the evalOptionalInfoValidity method below
        private OptionalAccountInfos _optionalAccountInfos;
        /// <summary>
        /// Starts false, so a new form counts as invalid until a setter has run
        /// EvalMandatoryInfosValidity and every check there has passed.
        /// </summary>
        private bool _isMandatoryInfosValid;
        /// <summary>
        /// Starts true because the optional fields begin empty and the birth year validator is
        /// marked CanBeEmpty.
        /// </summary>
        private bool _isOptionalInfosValid;

        // to add/remove a field validator, edit this (remember to instantiate your validator in AccountCreationInfoViewModel()) AND the methods below
        private SyntaxValidator _usernameValidator;

        private SyntaxValidator _emailValidator;

        private PasswordValidator _passwordValidator;

        private SyntaxValidator _zipValidator;

        private SyntaxValidator _birthyearValidator;

        /// <summary>
        /// Maps country codes to display names; SupportedCountryCodes fills it on first use rather
        /// than the constructor doing so.
        /// </summary>
        private Dictionary<String, String> _countries;
        // to add/remove a Language to select, edit this (remember to fill it in AccountCreationInfoViewModel())
        private Dictionary<String, String> _supportedLanguages;
        // to add/remove a Gender to select, edit this (remember to fill it in AccountCreationInfoViewModel())
        private Dictionary<String, String> _supportedGender;
        #endregion

        #region constructors
        /// <summary>
        /// Builds the lookup tables and validators, giving each validator an empty Input so it
        /// starts from a defined value rather than null.
        /// </summary>
        public AccountCreationInfoViewModel()
        {
            _isOptionalInfosValid = true;

            // Display name is the key and the language code is the value; callers of Language must
            // pass a key exactly, including the trailing space in the Italian entry.
            _supportedLanguages = new Dictionary<string, string>
            {
                { "English", "en" },
                { "Français", "fr" },
                { "Italiano ", "it" },
                { "Deutsch", "de" },
                { "Rumantsch", "rm" }
            };

            // Keys are localized labels resolved once here, so the labels keep the culture that
            // was active at construction; values are the stored codes.
            _supportedGender = new Dictionary<string, string>
            {
                { ElectionStrings.Localize ("FormLabelGenderFemale"), "F" },
                { ElectionStrings.Localize ("FormLabelGenderMale"), "M" }
            };


            _mandatoryAccountInfos = new MandatoryAccountInfos();

            _optionalAccountInfos = new OptionalAccountInfos();

            _usernameValidator = new SyntaxValidator();
            // The whole name must be 3 to 30 characters long.
            _usernameValidator.AddRule(new SyntaxRule(@"^.{3,30}$", ElectionStrings.Localize("ErrorWrongUsername")));
            // Allows only letters, digits, dot, underscore and space; with the length rule "Al"
            // fails on length, "Al!ce" fails on characters and "Al ce" passes.
            _usernameValidator.AddRule(new SyntaxRule(@"^[a-zA-Z0-9._ ]*$", ElectionStrings.Localize("ErrorOnlyAlphaNumericChars")));
            _usernameValidator.Input = String.Empty;
            _emailValidator = new SyntaxValidator();
            _emailValidator.AddRule(new SyntaxRule(@"^[a-zA-Z0-9._%+-]+@[a-zA-Z0-9.-]+\.[A-Za-z]{2,}$", ElectionStrings.Localize("ErrorBadEmailSyntax")));
            _emailValidator.Input = String.Empty;

            // The password gets no syntax rules here, only a single error message handed to
            // PasswordValidator.
            _passwordValidator = new PasswordValidator(ElectionStrings.Localize("ErrorWrongPassword"));
            _passwordValidator.Input = String.Empty;

            _zipValidator = new SyntaxValidator();
            // With the exact-length rule below, "8000" passes both rules.
            _zipValidator.AddRule(new SyntaxRule(@"^[0-9]*$", ElectionStrings.Localize("ErrorOnlyNumber")));
            // Exactly 4 characters, so with the digits rule above "12345" and "8.00" both fail.
            _zipValidator.AddRule(new SyntaxRule(@"^.{4,4}$", ElectionStrings.Localize("ErrorInvalidZipCode")));
            _zipValidator.Input = String.Empty;

            _birthyearValidator = new SyntaxValidator();
            // An empty birth year is allowed because the field is optional.
            _birthyearValidator.CanBeEmpty = true;
            _birthyearValidator.AddRule(new SyntaxRule(@"^[0-9._]*$", ElectionStrings.Localize("ErrorOnlyNumber")));
            // Has no anchors, so it matches any input of four or more characters; the anchored
            // rule below limits the year to exactly four digits: "1985" passes all three rules,
            // while "19850" and "2101" fail only the last one.
            _birthyearValidator.AddRule(new SyntaxRule(@".{4,4}", ElectionStrings.Localize("Error4Digits")));
            _birthyearValidator.AddRule(new SyntaxRule(@"^(19|20)\d{2}$", ElectionStrings.Localize("ErrorBirthyearNotValid")));
            _birthyearValidator.Input = String.Empty;

        }


        #endregion

        #region "PUBLIC PROPERTIES"

        #region MandatoryInfos

        #region mandatoryinfo(getter-setter et validator)

        // to add/remove a validation for an attribute, add/remove a getter and setter like the example below

        public string Username
        {
            get { return _mandatoryAccountInfos.Username; }
            set
            {
                // Compares the untrimmed value, so setting "bob " when "bob" is stored passes this
                // check and reruns validation and notification; a null value throws on Trim unless
                // the stored name is also null.
                if (value == _mandatoryAccountInfos.Username)
                    return;
                string trimmedString = value.Trim();
                _mandatoryAccountInfos.Username = trimmedString;
                // The validator sees the same trimmed text that is stored, so leading and trailing
                // spaces never count toward the 3 to 30 length.
                _usernameValidator.Input = trimmedString;
                // Revalidates before raising the notification, so a listener on "Username" already
                // sees the updated IsMandoryInfosValid.
                EvalMandatoryInfosValidity();
                RaisePropertyChanged("Username");
            }
        }

        /// <summary>
        /// Exposed as the ISyntaxValidator interface, whereas BirthyearValidator exposes the
        /// concrete SyntaxValidator type.
        /// </summary>
        public ISyntaxValidator UserNameValidator
        {
            get { return _usernameValidator; }
        }

        public string Email
        {
            get { return _mandatoryAccountInfos.Email; }
            set
            {
                // Follows the same order as Username: compare the raw value, trim, store, feed the
                // validator, revalidate, notify.
                if (value == _mandatoryAccountInfos.Email)
                    return;
                string trimmedString = value.Trim();
                _mandatoryAccountInfos.Email = trimmedString;
                _emailValidator.Input = trimmedString;
                EvalMandatoryInfosValidity();
                RaisePropertyChanged("Email");
            }
        }

        public ISyntaxValidator EmailValidator
        {
            get { return _emailValidator; }
        }

        public string Password
        {
            get { return _mandatoryAccountInfos.Password; }
            set
            {
                if (value == _mandatoryAccountInfos.Password)
                    return;
                // Surrounding spaces are dropped before both storing and validation, as for the
                // other text fields.
                var trimmedString = value.Trim();
                _mandatoryAccountInfos.Password = trimmedString;
                _passwordValidator.Input = trimmedString;
                EvalMandatoryInfosValidity();
                RaisePropertyChanged("Password");
            }
        }

        public ISyntaxValidator PasswordValidator
        {
            get { return _passwordValidator; }
        }

        #endregion

        /// <summary>
        /// Reads as empty whenever the country is not "CH", even if a zip is still stored; the
        /// setter compares against the stored field, not this getter.
        /// </summary>
        public string Zip
        {
            get
            {
                if (!ZipEnabled)
                {
                    return string.Empty;
                }
                return _mandatoryAccountInfos.Zip;
            }
            set
            {
                if (value == _mandatoryAccountInfos.Zip)
                    return;
                // Not trimmed, unlike username, email and password, so the validator gets exactly
                // the text that is stored.
                _mandatoryAccountInfos.Zip = value;
                _zipValidator.Input = value;
                EvalMandatoryInfosValidity();
                RaisePropertyChanged("Zip");
            }
        }

        /// <summary>
        /// True only for the country code "CH"; null or any other code gives false, which makes
        /// EvalMandatoryInfosValidity and EvaluateFields skip the zip.
        /// </summary>
        public bool ZipEnabled
        {
            get
            {
                if (_mandatoryAccountInfos.Country == null)
                {
                    return false;
                }
                return _mandatoryAccountInfos.Country == "CH";
            }
        }

        public ISyntaxValidator ZipValidator
        {
            get { return _zipValidator; }
        }

        /// <summary>
        /// Built once from Country.GetList(string.Empty) and cached in _countries; keys are country
        /// codes and values are the display names listed by SupportedCountries.
        /// </summary>
        private Dictionary<string, string> SupportedCountryCodes
        {
            get {
                return _countries ?? (_countries = App.Core.Model.Country.GetList(string.Empty));
            }
        }

        public string[] SupportedCountries
        {
            get { 
                // Values enumerate in the same order as Keys, so position i here matches
                // CountryIndex i.
                return SupportedCountryCodes.Values.ToArray();
            }
        }

        public String Country
        {
            get { 
                // A stored code that is missing from the list reads as null, the same as no
                // country.
                if (_mandatoryAccountInfos.Country == null || !SupportedCountryCodes.ContainsKey(_mandatoryAccountInfos.Country))
                {
                    return null;
                }
                return SupportedCountryCodes[_mandatoryAccountInfos.Country]; 
            }
            set
            {
                // Takes a display name; a name that is not in the list throws
                // ArgumentOutOfRangeException before anything changes.
                if (!SupportedCountryCodes.ContainsValue(value))
                    throw new ArgumentOutOfRangeException();
                // Reverse lookup from name to code; if several codes shared a name, the first one
                // enumerated would win.
                var newValue = (from x in SupportedCountryCodes
                             where x.Value == value
                             select x).FirstOrDefault().Key;
                if (newValue == _mandatoryAccountInfos.Country)
                    return;
                // Zip is cleared unless the new country code is "CH".
                if (newValue != "CH")
                {
                    // Runs before the new code is stored, so the nested validation inside the Zip
                    // setter still sees the previous country; the call below recomputes with the
                    // new one.
                    Zip = string.Empty;
                }
                _mandatoryAccountInfos.Country = newValue;
                EvalMandatoryInfosValidity();
                RaisePropertyChanged("Country");
                // Country, CountryCode and ZipEnabled all derive from the same stored code, so all
                // three are announced.
                RaisePropertyChanged("CountryCode");
                RaisePropertyChanged("ZipEnabled");
            }
        }

        public String CountryCode
        {
            get
            {
                if (_mandatoryAccountInfos.Country == null || !SupportedCountryCodes.ContainsKey(_mandatoryAccountInfos.Country))
                {
                    return null;
                }
                return _mandatoryAccountInfos.Country; 
            }
            set
            {
                // Takes a code, and an unknown code throws ArgumentOutOfRangeException; unlike the
                // Country setter, the code is stored before Zip is cleared, so the nested check
                // already uses the new country.
                if (!SupportedCountryCodes.ContainsKey(value))
                    throw new ArgumentOutOfRangeException();
                if (value == _mandatoryAccountInfos.Country)
                    return;
                _mandatoryAccountInfos.Country = value;
                if (value != "CH")
                {
                    Zip = string.Empty;
                }
                EvalMandatoryInfosValidity();
                RaisePropertyChanged("CountryCode");
                RaisePropertyChanged("Country");
                RaisePropertyChanged("ZipEnabled");
            }
        }

        /// <summary>
        /// An unset or unknown country reads as 0, the first entry, even though nothing is stored
        /// for it.
        /// </summary>
        public int CountryIndex
        {
            get { 
                if (_mandatoryAccountInfos.Country == null || !SupportedCountryCodes.ContainsKey(_mandatoryAccountInfos.Country))
                {
                    return 0;
                }
                return SupportedCountryCodes.Keys.ToList().IndexOf(_mandatoryAccountInfos.Country);
            }
            set
            {
                // Resolves the index through Keys and goes through CountryCode, which does the
                // validation and notifications; an index outside the list makes ElementAt throw
                // ArgumentOutOfRangeException.
                string matchingCountry = SupportedCountryCodes.Keys.ToList().ElementAt(value);
                CountryCode = matchingCountry;
            }
        }

        /// <summary>
        /// Returns the same fixed address whatever country or language is selected.
        /// </summary>
        public string TermsAndConditionUrl
        {
            get
            {
                return "http://www.ballot-portal.example/page/terms/";
            }
        }

        /// <summary>
        /// The private setter means only EvalMandatoryInfosValidity changes it, and the
        /// notification fires only when the value actually flips.
        /// </summary>
        public bool IsMandoryInfosValid
        {
            get { return _isMandatoryInfosValid; }
            private set
            {
                if (value == _isMandatoryInfosValid)
                    return;
                _isMandatoryInfosValid = value;
                RaisePropertyChanged("IsMandoryInfosValid");
            }
        }

        #endregion

        /// <summary>
        /// Calls Evaluate on the mandatory validators; ignoreEmailPassword leaves the email and
        /// password validators untouched, the zip validator is included only for "CH", and
        /// IsMandoryInfosValid is not recomputed.
        /// </summary>
        public void EvaluateFields(bool ignoreEmailPassword = false)
        {

            _usernameValidator.Evaluate();
            if (!ignoreEmailPassword)
            {
                _emailValidator.Evaluate();
                _passwordValidator.Evaluate();
            }
            if (ZipEnabled)
            {
                _zipValidator.Evaluate();
            }
        }

        /// <summary>
        /// The birth year is the only optional field with a validator, so it is the only one
        /// evaluated.
        /// </summary>
        public void EvaluateOptionalFields()
        {
            _birthyearValidator.Evaluate();
        }

        /// <summary>
        /// Checks emptiness of every field before consulting any validator, and the first failure
        /// sets false and returns. With username "bob", a valid email and password, and a listed
        /// country "FR", both zip checks are skipped and the result can be true; with "CH" and an
        /// empty zip it is false.
        /// </summary>
        private void EvalMandatoryInfosValidity()
        {
            if (String.IsNullOrEmpty(Username))
            {
                IsMandoryInfosValid = false;
                return;
            }
            if (String.IsNullOrEmpty(Email))
            {
                IsMandoryInfosValid = false;
                return;
            }
            if (String.IsNullOrEmpty(Password))
            {
                IsMandoryInfosValid = false;
                return;
            }
            if (ZipEnabled && String.IsNullOrEmpty(Zip))
            {
                IsMandoryInfosValid = false;
                return;
            }
            // CountryCode reads null for an unlisted code, so such a country counts as missing.
            if (String.IsNullOrEmpty(CountryCode))
            {
                IsMandoryInfosValid = false;
                return;
            }
            if (!UserNameValidator.IsValid)
            {
                IsMandoryInfosValid = false;
                return;
            }
            if (!EmailValidator.IsValid)
            {
                IsMandoryInfosValid = false;
                return;
            }
            if (!PasswordValidator.IsValid)
            {
                IsMandoryInfosValid = false;
                return;
            }
            if (ZipEnabled && !ZipValidator.IsValid)
            {
                IsMandoryInfosValid = false;
                return;
            }
            IsMandoryInfosValid = true;
        }


        #endregion


        #region OptionalInfos

        #region "LANGUAGE"
        /// <summary>
        /// Display names in dictionary order; SelectedLanguageIndex uses the matching order of
        /// Values.
        /// </summary>
        public String[] SupportedLanguages
        {
            get { return _supportedLanguages.Keys.ToArray(); }
        }

        /// <summary>
        /// Turns the stored code back into its display name by scanning the pairs; an unset
        /// language reads as null.
        /// </summary>
        public String Language
        {
            get
            {
                // return null if _optionalAccountInfos.Language is not a supported language
                if (!_supportedLanguages.ContainsValue(_optionalAccountInfos.Language))
                {
                    return null;
                }
                // Enumerate key/value pairs
                foreach (var pair in _supportedLanguages)
                {
                    // Test value for each pair
                    if (pair.Value == _optionalAccountInfos.Language)
                    {
                        // Return matching key
                        return pair.Key;
                    }
                }
                return null;
            }
            set
            {
                // throw an error if a non supported code is given 
                if (value == null || !_supportedLanguages.ContainsKey(value))
                    throw new ArgumentOutOfRangeException();

                // do nothing if the new language code is the current code
                if (_supportedLanguages[value] == _optionalAccountInfos.Language)
                    return;

                // Stores the code rather than the display name, so LanguageCode and
                // SelectedLanguageIndex can read it directly.
                _optionalAccountInfos.Language = _supportedLanguages[value];
                RaisePropertyChanged("Language");
                RaisePropertyChanged("LanguageCode");
            }
        }

        /// <summary>
        /// The setter takes a code such as "fr"; a null or unknown code fails the ContainsValue
        /// check and throws ArgumentOutOfRangeException.
        /// </summary>
        public String LanguageCode
        {
            get
            {
                if (_optionalAccountInfos.Language == null || !_supportedLanguages.ContainsValue(_optionalAccountInfos.Language))
                {
                    return null;
                }
                return _optionalAccountInfos.Language;
            }
            set
            {
                // throw an error if a non supported code is givven 
                if (!_supportedLanguages.ContainsValue(value))
                    throw new ArgumentOutOfRangeException();
                // do nothing if the new language code is the current code
                if (value == _optionalAccountInfos.Language)
                    return;
                _optionalAccountInfos.Language = value;
                RaisePropertyChanged("Language");
                RaisePropertyChanged("LanguageCode");
            }
        }

        /// <summary>
        /// Reads 0 while no language is stored, yet the model stays unset until the setter runs;
        /// the setter resolves the index through Values and then LanguageCode.
        /// </summary>
        public int SelectedLanguageIndex
        {
            get
            {
                if (_optionalAccountInfos.Language == null || !_supportedLanguages.ContainsValue(_optionalAccountInfos.Language))
                {
                    return 0;
                }
                return _supportedLanguages.Values.ToList().IndexOf(_optionalAccountInfos.Language);
            }
            set
            {
                string matchingLanguage = _supportedLanguages.Values.ToList().ElementAt(value);
                LanguageCode = matchingLanguage;
            }
        }
        #endregion "LANGUAGE"

        #region "BIRTH DATE"
        /// <summary>
        /// Stored and validated as given, without trimming; this is the only optional setter that
        /// reruns EvalOptionalInfosValidity.
        /// </summary>
        public String BirthYear
        {
            get { return _optionalAccountInfos.BirthYear; }
            set
            {
                if (_optionalAccountInfos.BirthYear == value)
                    return;
                _optionalAccountInfos.BirthYear = value;
                _birthyearValidator.Input = value;
                EvalOptionalInfosValidity();
                RaisePropertyChanged("BirthYear");
            }
        }
        /// <summary>
        /// Exposed as the concrete SyntaxValidator type rather than ISyntaxValidator.
        /// </summary>
        public SyntaxValidator BirthyearValidator
        {
            get { return _birthyearValidator; }
        }
        #endregion "BIRTH DATE"

        #region "GENDER"
        public String[] SupportedGender
        {
            get { return _supportedGender.Keys.ToArray(); }
        }

        /// <summary>
        /// The setter takes a code such as "F" or "M", not a label from SupportedGender;
        /// GenderIndex is the way to set it from a list position.
        /// </summary>
        public String Gender
        {
            get
            {
                // return null if _optionalAccountInfos.Gender is not a supported gender
                if (_optionalAccountInfos.Gender == null || !_supportedGender.ContainsValue(_optionalAccountInfos.Gender))
                {
                    return null;
                }
                return _optionalAccountInfos.Gender;
            }
            set
            {
                // throw an error if a non supported code is given 
                if (value == null || !_supportedGender.ContainsValue(value))
                    throw new ArgumentOutOfRangeException();

                // do nothing if the new Gender code is the current code
                if (value == _optionalAccountInfos.Gender)
                    return;

                _optionalAccountInfos.Gender = value;
                RaisePropertyChanged("Gender");
            }
        }

        /// <summary>
        /// Reads 0, the first label, while unset; the setter maps the index to a code through
        /// Values and then Gender, and ElementAt throws for an index outside the list.
        /// </summary>
        public int GenderIndex
        {
            get
            {
                if (_optionalAccountInfos.Gender == null || !_supportedGender.ContainsValue(_optionalAccountInfos.Gender))
                {
                    return 0;
                }
                return _supportedGender.Values.ToList().IndexOf(_optionalAccountInfos.Gender);
            }
            set
            {
                string matchingGender = _supportedGender.Values.ToList().ElementAt(value);
                Gender = matchingGender;
            }
        }
        #endregion "GENDER"

        #region ValidityDetectionMethods

        /// <summary>
        /// The private setter means only EvalOptionalInfosValidity changes it, and it notifies only
        /// on change.
        /// </summary>
        public bool IsOptionalInfosValid
        {
            get { return _isOptionalInfosValid; }
            private set
            {
                if (value == _isOptionalInfosValid)
                    return;
                _isOptionalInfosValid = value;
                RaisePropertyChanged("IsOptionalInfosValid");
            }
        }

        /// <summary>
        /// The birth year validator alone decides whether the optional information is valid.
        /// </summary>
        private void EvalOptionalInfosValidity()
        {
            if (!BirthyearValidator.IsValid)
            {
                IsOptionalInfosValid = false;
                return;
            }
            IsOptionalInfosValid = true;
        }
        #endregion

        #endregion
    }
}

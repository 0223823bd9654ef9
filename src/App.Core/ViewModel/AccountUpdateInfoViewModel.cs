/*
 * Holds the editable profile fields used when updating an existing account and tracks a single
 * IsValid flag. Setters store into one AccountInfos object; Zip and BirthYear also feed their
 * validators. The Email, Zip, BirthYear and country setters rerun EvalValidity, which depends only
 * on the zip and birth year validators. Country, language and gender can each be read or set by
 * name, code or list index over the same stored code. EvaluateFields calls Evaluate on the two
 * validators separately from computing the flag.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Ixsavik.DataValidation;
using App.Core.Model;

namespace App.Core.ViewModel
{
    /// <summary>
    /// Every field here is optional; Email has no validator, and Country, Language and Gender hold
    /// codes rather than display names.
    /// </summary>
    public class AccountInfos
    {
        public AccountInfos()
        {
        }

        public string Email { get; set; }

        public string Zip { get; set; }
        public string Country { get; set; }

        public string BirthYear { get; set; }
        public string Language { get; set; }
        public string Gender { get; set; }
    }

    public class AccountUpdateInfoViewModel : ViewModelBase
    {
        #region Member Variables
        // to add/remove a field, edit the class above AND the EvalValidity method below
        private AccountInfos _accountInfos;
        /// <summary>
        /// Starts false and is recomputed only when Email, Zip, BirthYear or a country setter runs
        /// EvalValidity; changing only the language or gender leaves it as it was.
        /// </summary>
        private bool _isValid;

        // to add/remove a field validator, edit this (remember to instantiate your validator in AccountUpdateInfoViewModel()) AND the methods below
        private SyntaxValidator _zipValidator;

        private SyntaxValidator _birthyearValidator;

        private Dictionary<String, String> _countries;
        private Dictionary<String, String> _supportedLanguages;
        private Dictionary<String, String> _supportedGender;
        #endregion

        #region constructors
        /// <summary>
        /// Builds the same language and gender tables as account creation, but only the zip and
        /// birth year get validators.
        /// </summary>
        public AccountUpdateInfoViewModel()
        {
            _supportedLanguages = new Dictionary<string, string>
            {
                { "English", "en" },
                { "Français", "fr" },
                { "Italiano ", "it" },
                { "Deutsch", "de" },
                { "Rumantsch", "rm" }
            };

            _supportedGender = new Dictionary<string, string>
            {
                { ElectionStrings.Localize("FormLabelGenderFemale"), "F" },
                { ElectionStrings.Localize("FormLabelGenderMale"), "M" }
            };

            _accountInfos = new AccountInfos();
            // Starting from an empty string rather than null, Gender reads null and GenderIndex
            // reads -1 until a supported code is set.
            _accountInfos.Gender = String.Empty;

            _zipValidator = new SyntaxValidator();
            // Marked CanBeEmpty, unlike the zip validator used at account creation.
            _zipValidator.CanBeEmpty = true;
            _zipValidator.AddRule(new SyntaxRule(@"^[0-9]*$", ElectionStrings.Localize("ErrorOnlyNumber")));
            _zipValidator.AddRule(new SyntaxRule(@"^.{4,4}$", ElectionStrings.Localize("ErrorInvalidZipCode")));
            _zipValidator.Input = String.Empty;

            _birthyearValidator = new SyntaxValidator();
            _birthyearValidator.CanBeEmpty = true;
            _birthyearValidator.AddRule(new SyntaxRule(@"^[0-9._]*$", ElectionStrings.Localize("ErrorOnlyNumber")));
            _birthyearValidator.AddRule(new SyntaxRule(@".{4,4}", ElectionStrings.Localize("Error4Digits")));
            // Same three birth year rules as account creation: "1985" passes all of them, while
            // "1885" fails only this last one.
            _birthyearValidator.AddRule(new SyntaxRule(@"^(19|20)\d{2}$", ElectionStrings.Localize("ErrorBirthyearNotValid")));
            _birthyearValidator.Input = String.Empty;
        }
        #endregion

        #region "PUBLIC PROPERTIES"

        #region MandatoryInfos

        #region mandatoryinfo(getter-setter et validator)

        // to add/remove a validation for an attribute, add/remove a getter and setter like the example below

        public string Email
        {
            get { return _accountInfos.Email; }
            set
            {
                // A null value throws on Trim unless the stored email is also null; the trimmed
                // text is stored but never validated, and EvalValidity does not look at it.
                if (value == _accountInfos.Email)
                    return;
                string trimmedString = value.Trim();
                _accountInfos.Email = trimmedString;
                EvalValidity();
                RaisePropertyChanged("Email");
            }
        }

        public string Zip
        {
            get
            {
                // Reads as empty outside "CH", even if a zip is still stored.
                if (!ZipEnabled)
                {
                    return string.Empty;
                }
                return _accountInfos.Zip;
            }
            set
            {
                if (value == _accountInfos.Zip)
                    return;
                // Not trimmed, so the validator gets exactly the stored text.
                _accountInfos.Zip = value;
                _zipValidator.Input = value;
                EvalValidity();
                RaisePropertyChanged("Zip");
            }
        }

        /// <summary>
        /// True only for the country code "CH"; null or any other code gives false.
        /// </summary>
        public bool ZipEnabled
        {
            get
            {
                if (_accountInfos.Country == null)
                {
                    return false;
                }
                return _accountInfos.Country == "CH";
            }
        }

        public ISyntaxValidator ZipValidator
        {
            get { return _zipValidator; }
        }

        private Dictionary<string, string> SupportedCountryCodes
        {
            get {
                // Built once from Country.GetList(string.Empty) and cached in _countries; keys are
                // codes and values are display names.
                return _countries ?? (_countries = App.Core.Model.Country.GetList(string.Empty));
            }
        }

        public string[] SupportedCountries
        {
            get { 
                return SupportedCountryCodes.Values.ToArray();
            }
        }

        public String Country
        {
            get { 
                if (_accountInfos.Country == null || !SupportedCountryCodes.ContainsKey(_accountInfos.Country))
                {
                    return null;
                }
                return SupportedCountryCodes[_accountInfos.Country]; 
            }
            set
            {
                // Takes a display name; an unknown name throws before any state changes.
                if (!SupportedCountryCodes.ContainsValue(value))
                    throw new ArgumentOutOfRangeException(); 
                // Reverse lookup from name to code; the first matching pair enumerated supplies
                // the code.
                var newValue = (from x in SupportedCountryCodes
                             where x.Value == value
                             select x).FirstOrDefault().Key;
                if (newValue == _accountInfos.Country)
                    return;
                // Clears Zip unless the new country code is "CH". At that point the old
                // country is still stored, so the nested EvalValidity sees the old value.
                if (newValue != "CH")
                {
                    Zip = string.Empty;
                }
                _accountInfos.Country = newValue;
                // Recomputes with the new country after the nested Zip set has evaluated against
                // the old one.
                EvalValidity();
                RaisePropertyChanged("Country");
                RaisePropertyChanged("CountryCode");
                RaisePropertyChanged("ZipEnabled");
            }
        }

        public String CountryCode
        {
            get
            {
                if (_accountInfos.Country == null || !SupportedCountryCodes.ContainsKey(_accountInfos.Country))
                {
                    return null;
                }
                return _accountInfos.Country; 
            }
            set
            {
                // Takes a code; the code is stored before Zip is cleared, so the nested
                // EvalValidity already uses the new country.
                if (!SupportedCountryCodes.ContainsKey(value))
                    throw new ArgumentOutOfRangeException();
                if (value == _accountInfos.Country)
                    return;
                _accountInfos.Country = value;
                if (value != "CH")
                {
                    Zip = string.Empty;
                }
                EvalValidity();
                RaisePropertyChanged("CountryCode");
                RaisePropertyChanged("Country");
                RaisePropertyChanged("ZipEnabled");
            }
        }

        /// <summary>
        /// An unset or unknown country reads as 0; the setter goes through CountryCode, and
        /// ElementAt throws for an index outside the list.
        /// </summary>
        public int CountryIndex
        {
            get { 
                if (_accountInfos.Country == null || !SupportedCountryCodes.ContainsKey(_accountInfos.Country))
                {
                    return 0;
                }
                return SupportedCountryCodes.Keys.ToList().IndexOf(_accountInfos.Country);
            }
            set
            {
                string matchingCountry = SupportedCountryCodes.Keys.ToList().ElementAt(value);
                CountryCode = matchingCountry;
            }
        }

        /// <summary>
        /// The private setter means only EvalValidity changes it, and the notification fires only
        /// when the value flips.
        /// </summary>
        public bool IsValid
        {
            get { return _isValid; }
            private set
            {
                if (value == _isValid)
                    return;
                _isValid = value;
                RaisePropertyChanged("IsValid");
            }
        }

        public String[] SupportedLanguages
        {
            get { return _supportedLanguages.Keys.ToArray(); }
        }

        /// <summary>
        /// Maps the stored code back to its display name by scanning the pairs; an unset language
        /// reads as null.
        /// </summary>
        public String Language
        {
            get
            {
                // return null if _accountInfos.Language is not a supported language
                if (!_supportedLanguages.ContainsValue(_accountInfos.Language))
                {
                    return null;
                }
                // Enumerate key/value pairs
                foreach (var pair in _supportedLanguages)
                {
                    // Test value for each pair
                    if (pair.Value == _accountInfos.Language)
                    {
                        // Return matching key
                        return pair.Key;
                    }
                }
                return null;
            }
            // A null name reaches ContainsKey, which throws ArgumentNullException rather than the
            // ArgumentOutOfRangeException used for unknown names.
            set
            {
                // throw an error if a non supported code is givven 
                if (!_supportedLanguages.ContainsKey(value))
                    throw new ArgumentOutOfRangeException();

                // do nothing if the new language code is the current code
                if (_supportedLanguages[value] == _accountInfos.Language)
                    return;

                _accountInfos.Language = _supportedLanguages[value];
                RaisePropertyChanged("Language");
                RaisePropertyChanged("LanguageCode");
            }
        }

        public String LanguageCode
        {
            get
            {
                // Dictionary.ContainsValue accepts null, so an unset language reads as null here
                // instead of throwing.
                if (!_supportedLanguages.ContainsValue(_accountInfos.Language))
                {
                    return null;
                }
                return _accountInfos.Language;
            }
            set
            {
                // throw an error if a non supported code is givven 
                if (!_supportedLanguages.ContainsValue(value))
                    throw new ArgumentOutOfRangeException();
                // do nothing if the new language code is the current code
                if (value == _accountInfos.Language)
                    return;
                _accountInfos.Language = value;
                RaisePropertyChanged("Language");
                RaisePropertyChanged("LanguageCode");
            }
        }

        /// <summary>
        /// Reads 0 while unset; the setter maps the index through Values and then LanguageCode.
        /// </summary>
        public int SelectedLanguageIndex
        {
            get
            {
                if (!_supportedLanguages.ContainsValue(_accountInfos.Language))
                {
                    return 0;
                }
                return _supportedLanguages.Values.ToList().IndexOf(_accountInfos.Language);
            }
            set
            {
                string matchingLanguage = _supportedLanguages.Values.ToList().ElementAt(value);
                LanguageCode = matchingLanguage;
            }
        }
        #endregion

        #endregion

        #region OptionalInfos

        #region "GENDER"
        public String[] SupportedGender
        {
            get { return _supportedGender.Keys.ToArray(); }
        }

        /// <summary>
        /// Returns the stored code only when it appears in the gender table, so the initial empty
        /// string reads as null.
        /// </summary>
        public String Gender
        {
            get
            {
                // return null if _accountInfos.Gender is not a supported gender
                if (!_supportedGender.ContainsValue(_accountInfos.Gender))
                {
                    return null;
                }
                return _accountInfos.Gender;
            }
            // The setter accepts any string, including codes outside the table; such a value reads
            // back as null here and -1 through GenderIndex.
            set
            {
                // do nothing if the new Gender code is the current code
                if (value == _accountInfos.Gender)
                    return;

                _accountInfos.Gender = value;
                RaisePropertyChanged("Gender");
            }
        }

        /// <summary>
        /// Reads -1 while unset, whereas account creation reads 0; the setter maps the index
        /// through Values, and ElementAt throws for -1 or any index outside the list.
        /// </summary>
        public int GenderIndex
        {
            get
            {
                if (!_supportedGender.ContainsValue(_accountInfos.Gender))
                {
                    return -1;
                }
                return _supportedGender.Values.ToList().IndexOf(_accountInfos.Gender);
            }
            set
            {
                string matchingGender = _supportedGender.Values.ToList().ElementAt(value);
                Gender = matchingGender;
            }
        }
        #endregion "GENDER"

        #region "BIRTH DATE"
        /// <summary>
        /// Stored and validated exactly as given, without trimming.
        /// </summary>
        public String BirthYear
        {
            get { return _accountInfos.BirthYear; }
            set
            {
                if (_accountInfos.BirthYear == value)
                    return;
                _accountInfos.BirthYear = value;
                _birthyearValidator.Input = value; 
                EvalValidity();
                RaisePropertyChanged("BirthYear");
            }
        }
        public SyntaxValidator BirthyearValidator
        {
            get { return _birthyearValidator; }
        }
        #endregion "BIRTH DATE"

        #region ValidityDetectionMethods

        /// <summary>
        /// The zip validator is consulted only when the country is "CH", and the birth year
        /// validator is always consulted; with country "DE", any stored zip is ignored and the
        /// birth year alone decides.
        /// </summary>
        private void EvalValidity()
        {
            if (ZipEnabled && !ZipValidator.IsValid)
            {
                IsValid = false;
                return;
            }
            if (!BirthyearValidator.IsValid)
            {
                IsValid = false;
                return;
            }

            IsValid = true;
        }

        /// <summary>
        /// Calls Evaluate on the birth year validator, and on the zip validator only for "CH";
        /// IsValid is not recomputed here.
        /// </summary>
        public void EvaluateFields()
        {
            _birthyearValidator.Evaluate();
            if (ZipEnabled)
            {
                _zipValidator.Evaluate();
            }
        }

        /// <summary>
        /// Constant true; it reads no field.
        /// </summary>
        public bool OptionalInfosFilled
        {
            get { return true; }
        }
        #endregion

        #endregion

        #endregion
    }
}

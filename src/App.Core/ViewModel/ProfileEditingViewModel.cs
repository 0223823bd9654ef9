/*
 * Backs the profile editing form. The constructor fills an AccountUpdateInfoViewModel with the
 * app's current culture name as the language and with the signed-in user's country, postcode,
 * birth year and gender, then marks itself ready. UpdateAccountCommand runs
 * ExecuteUpdateAccountAsync. That method builds a new User from the form, sends it with
 * User.UpdateUser and replaces CurrentUser with the reply. Server field errors go through
 * HandleDataValidationError to the birth year and postcode validators of the same form object.
 * Every other failure goes to the base class's HandleException, and IsBusy blocks a second save
 * while one is running.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Command;
using App.Core.Comm;
using App.Core.Model;
using Ixsavik.Language;

namespace App.Core.ViewModel
{
    /// <summary>
    /// Edits the signed-in user's profile: country, postcode, birth year, gender and language. The
    /// form starts from the current user's values; saving sends them all and raises
    /// OptionalInfosSaved.
    /// </summary>
    public class ProfileEditingViewModel : ViewModelBase
    {
        /// <summary>
        /// Raised only after the server accepted the update and CurrentUser was replaced, always
        /// with an empty EventArgs.
        /// </summary>
        public event EventHandler OptionalInfosSaved;

        /// <summary>
        /// Created once in the constructor and never replaced, so anything bound to
        /// AccountUpdateInfoViewModel keeps pointing at the live form.
        /// </summary>
        private AccountUpdateInfoViewModel _accountUpdateInfoViewModel;

        public ProfileEditingViewModel()
        {
            _accountUpdateInfoViewModel = new AccountUpdateInfoViewModel();

            // The language shown is the app's, which follows the user's. A country the form does
            // not offer leaves the first entry selected.
            _accountUpdateInfoViewModel.LanguageCode = Locale.Instance.CultureInfo.Name;

            var user = CurrentUser;
            if (user != null)
            {
                // The user's country is copied only when it is a key of
                // Country.GetList(string.Empty); any other value leaves CountryCode as the form
                // object set it.
                if (user.Country != null && Country.GetList(string.Empty).ContainsKey(user.Country))
                {
                    _accountUpdateInfoViewModel.CountryCode = user.Country;
                }
                // Each null field on the user is skipped, so the form's own initial value for that
                // field stays in place.
                if (user.Zipcode != null)
                {
                    _accountUpdateInfoViewModel.Zip = user.Zipcode;
                }
                if (user.Birthyear != null)
                {
                    _accountUpdateInfoViewModel.BirthYear = user.Birthyear;
                }
                if (user.Gender != null)
                {
                    _accountUpdateInfoViewModel.Gender = user.Gender;
                }
            }

            IsReady = true;
        }

        public AccountUpdateInfoViewModel AccountUpdateInfoViewModel
        {
            get { return _accountUpdateInfoViewModel; }
        }

        private string _validationError;
        public string ValidationError
        {
            get { return _validationError; }
            set
            {
                // Equal values raise no PropertyChanged, so clearing the error on every save
                // notifies the view only when a message was actually shown.
                if (_validationError != value)
                {
                    _validationError = value;
                    RaisePropertyChanged(() => ValidationError);
                }
            }
        }

        private RelayCommand _updateAccountCommand;
        public RelayCommand UpdateAccountCommand
        {
            get
            {
                // Built on first read and cached, so every binding shares one command instance.
                return _updateAccountCommand
                    ?? (_updateAccountCommand = new RelayCommand(async () => await ExecuteUpdateAccountAsync()));
            }
        }

        async Task ExecuteUpdateAccountAsync()
        {
            // A tap while a save is still running returns at once instead of sending the profile
            // twice.
            if (IsBusy)
                return;

            IsBusy = true;
            ErrorMessage = null;
            // Cleared before the request, so a message from an earlier failed save does not stay
            // visible after this one succeeds.
            ValidationError = string.Empty;

            try
            {
                // All five fields are sent on every save, including those the user did not touch.
                var user = new User
                {
                    Country = _accountUpdateInfoViewModel.CountryCode,
                    Zipcode = _accountUpdateInfoViewModel.Zip,
                    Birthyear = _accountUpdateInfoViewModel.BirthYear,
                    Gender = _accountUpdateInfoViewModel.Gender,
                    Language = _accountUpdateInfoViewModel.LanguageCode
                };
                // CurrentUser changes only when UpdateUser returns normally; if it throws, the old
                // user stays and OptionalInfosSaved is not raised.
                CurrentUser = await User.UpdateUser(user);

                if (OptionalInfosSaved != null)
                {
                    OptionalInfosSaved(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                if (ex is ApiValidationException)
                {
                    HandleDataValidationError((ApiValidationException)ex);
                }
                else
                {
                    HandleException(ex);
                }
            }

            // Reached after success and after any failure, because the catch above handles every
            // exception.
            IsBusy = false;
        }

        /// <summary>
        /// Server field errors go to the matching field validators, as in CreateAccountViewModel.
        /// </summary>
        private void HandleDataValidationError(ApiValidationException ex)
        {
            // Only fields named exactly "Birthyear" and "Zipcode" are mapped to validators; errors
            // for any other field set no validator but still lead to the general message below.
            foreach (var exception in ex.FieldExceptions)
            {
                if (string.Equals(exception.Field, "Birthyear"))
                {
                    _accountUpdateInfoViewModel.BirthyearValidator.ViolationsMessages = exception.Errors.ToArray();
                    _accountUpdateInfoViewModel.BirthyearValidator.IsValid = false;
                }

                if (string.Equals(exception.Field, "Zipcode"))
                {
                    _accountUpdateInfoViewModel.ZipValidator.ViolationsMessages = exception.Errors.ToArray();
                    _accountUpdateInfoViewModel.ZipValidator.IsValid = false;
                }
            }
            // Set once after the loop, whichever fields failed, so the form shows one general
            // message beside the field messages.
            ValidationError = ElectionStrings.Localize("ProfileEditingError");
        }
    }
}

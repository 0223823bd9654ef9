/*
 * Drives the account form through its steps. The two commands gate on the shared
 * AccountCreationInfoViewModel's field checks, build a partial User from that form, send it
 * through User.UpdateUser and store the reply as CurrentUser. Success raises AccountCreated or
 * OptionalInfosSaved. Server validation failures are routed back onto the form's per-field
 * validators and summarised in ValidationError, while other errors go to HandleException.
 * CurrentStep decides which fields are sent and which summary message is shown, and IsBusy keeps
 * the two actions from overlapping.
 */
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using Ixsavik.Language;
using System;
using System.Linq;
using System.Threading.Tasks;
using App.Core.Comm;
using App.Core.Model;

namespace App.Core.ViewModel
{
    public class CreateAccountViewModel : LoginBaseViewModel
    {
        public event EventHandler AccountCreated;
        public event EventHandler OptionalInfosSaved;

        /// <summary>
        /// Only Registration sends email and password and gets the registration error text; other
        /// steps get the profile-editing text.
        /// </summary>
        public enum Step
        {
            Registration = 0,
            OptionalInformation = 1,
            MissingInformations,
        }

        private AccountCreationInfoViewModel _accountCreationInfoViewModel;

        private Step _currentStep;
        public Step CurrentStep
        {
            get
            {
                return _currentStep;
            }
            set
            {
                _currentStep = value;
                // Prefills the form from User.CurrentUser; of these three values,
                // ExecuteCreateAccountAsync sends only the username on this step, not the email or
                // password.
                if (_currentStep == Step.MissingInformations)
                {
                    var user = User.CurrentUser;
                    _accountCreationInfoViewModel.Username = user.Username;
                    _accountCreationInfoViewModel.Email = user.Email;
                    _accountCreationInfoViewModel.Password = "123456";
                }
            }
        }

        private string _validationError;
        public string ValidationError
        {
            get
            {
                return _validationError;
            }
            set
            {
                // Notifies bindings only on an actual change, so repeated clears to string.Empty
                // raise nothing.
                if (_validationError != value)
                {
                   _validationError = value;
                   RaisePropertyChanged(() => ValidationError);
                }
           }
        }

        public bool CurrentUserEmailIsInvalid
        {
            get
            {
                // Reports false rather than throwing while CurrentUser is null.
                if (CurrentUser != null && CurrentUser.EmailIsInvalid)
                {
                    return true;
                }
                return false;
            }
        }

        public bool CurrentUserAccountIsIncomplete
        {
            get
            {
                if (CurrentUser != null && CurrentUser.IsIncompleteFacebookRegistration)
                {
                    return true;
                }
                return false;
            }
        }

        private RelayCommand _createAccountCommand;
        public RelayCommand CreateAccountCommand
        {
            get
            {
                // Created on first read and reused; its can-execute check re-runs the form
                // validation each time the UI queries it.
                return _createAccountCommand
                    ?? (_createAccountCommand = new RelayCommand(
                        async () =>
                        {
                           await ExecuteCreateAccountAsync();
                        },
                        () => CanCreateAccount));
            }
        }

        async Task ExecuteCreateAccountAsync()
        {
            // A second tap while a request runs is dropped, not queued.
            if (IsBusy)
                return;

            IsBusy = true;
            // Clears earlier errors so only this attempt's outcome is shown.
            ErrorMessage = null;
            ValidationError = string.Empty;

            try
            {
                var zip = _accountCreationInfoViewModel.Zip;
                // Null or blank zip codes are sent as an empty string.
                if (string.IsNullOrWhiteSpace(zip))
                {
                    zip = string.Empty;
                }

                var user = new User
                {
                    Username = _accountCreationInfoViewModel.Username,
                    Email = CurrentStep == Step.Registration ? _accountCreationInfoViewModel.Email : null,
                    Password = CurrentStep == Step.Registration ? _accountCreationInfoViewModel.Password : null,
                    Country = _accountCreationInfoViewModel.CountryCode,
                    Zipcode = zip,
                    Language = Locale.Instance.CultureInfo.Name
                };

                // The server's reply replaces CurrentUser; the event below fires only if this call
                // returns without throwing.
                CurrentUser = await User.UpdateUser(user);

                if (AccountCreated != null)
                {
                    AccountCreated(this, new EventArgs());
                }
            }
            catch(Exception ex)
            {
                // Field-level rejections go to the form's validators; anything else goes to the
                // shared handler.
                if (ex is ApiValidationException)
                {
                    HandleDataValidationError((ApiValidationException)ex);
                }
                else
                {
                    HandleException(ex);
                }
            }

            // Reached after both success and a handled error, so the commands become usable again.
            IsBusy = false;
        }

        private RelayCommand _saveOptionInfosCommand;
        public RelayCommand SaveOptionInfosCommand
        {
            get
            {
                return _saveOptionInfosCommand
                    ?? (_saveOptionInfosCommand = new RelayCommand(
                       async () => {
                           await ExecuteSaveOptionInfosAsync();
                       }, 
                       () => CanSaveOptionInfos));
            }
        }

		/// <summary>
		/// Sends only gender, birth year and language code, leaving other User fields unset in the
		/// request; busy handling and error routing match ExecuteCreateAccountAsync.
		/// </summary>
		async Task ExecuteSaveOptionInfosAsync()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            ErrorMessage = null;
            ValidationError = string.Empty;

            try
            {
                var user = new User
                {
                    Gender = _accountCreationInfoViewModel.Gender,
                    Birthyear = _accountCreationInfoViewModel.BirthYear,
                    Language = _accountCreationInfoViewModel.LanguageCode,
                };
                CurrentUser = await User.UpdateUser(user);

                if (OptionalInfosSaved != null)
                {
                    OptionalInfosSaved(this, new EventArgs());
                }
            }
            catch(Exception ex)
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

            IsBusy = false;
        }

        public CreateAccountViewModel()
        {
            // Registration skips the prefill branch in the setter, so this can run before the form
            // object exists; a step that prefills would need the form created first.
            CurrentStep = Step.Registration;
            _accountCreationInfoViewModel = new AccountCreationInfoViewModel();

            IsReady = true;
        }

        public bool CanCreateAccount
        {
            get
            {
                // Re-evaluates the mandatory fields on every read rather than caching a result.
                _accountCreationInfoViewModel.EvaluateFields(false);
                return _accountCreationInfoViewModel.IsMandoryInfosValid;
            }
        }

        public bool CanSaveOptionInfos
        {
            get
            {
                // Likewise re-evaluates only the optional fields on each read.
                _accountCreationInfoViewModel.EvaluateOptionalFields();
                return _accountCreationInfoViewModel.IsOptionalInfosValid;
            }
        }

        public AccountCreationInfoViewModel AccountCreationInfoViewModel
        {
            get
            {
                return _accountCreationInfoViewModel;
            }
        }

        private void HandleDataValidationError(ApiValidationException ex)
        {
            // Field names are compared case-sensitively, and a field not among the five listed
            // leaves every validator untouched, though the summary below is still set. For
            // example, a Zipcode error marks ZipValidator invalid with the server's messages.
            foreach(var exception in ex.FieldExceptions)
            {
                if (string.Equals(exception.Field, "Birthyear"))
                {
                     _accountCreationInfoViewModel.BirthyearValidator.ViolationsMessages = exception.Errors.ToArray();
                     _accountCreationInfoViewModel.BirthyearValidator.IsValid = false;
                }

                if (string.Equals(exception.Field, "Email"))
                {
                    _accountCreationInfoViewModel.EmailValidator.ViolationsMessages = exception.Errors.ToArray();
                    _accountCreationInfoViewModel.EmailValidator.IsValid = false;
                }

                if (string.Equals(exception.Field, "Password"))
                {
                     _accountCreationInfoViewModel.PasswordValidator.ViolationsMessages = exception.Errors.ToArray();
                     _accountCreationInfoViewModel.PasswordValidator.IsValid = false;
                }

                if (string.Equals(exception.Field, "Username"))
                {
                    _accountCreationInfoViewModel.UserNameValidator.ViolationsMessages = exception.Errors.ToArray();
                 	_accountCreationInfoViewModel.UserNameValidator.IsValid = false;
                }

                if (string.Equals(exception.Field, "Zipcode"))
                {
                     _accountCreationInfoViewModel.ZipValidator.ViolationsMessages = exception.Errors.ToArray();
                     _accountCreationInfoViewModel.ZipValidator.IsValid = false;
                }
            }
            // The summary text depends on the step at the time of the failure, not on which
            // command ran.
            ValidationError = CurrentStep == Step.Registration ? ElectionStrings.Localize("RegistrationError") : ElectionStrings.Localize("ProfileEditingError");
        }
    }
}

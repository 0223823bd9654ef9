/*
 * Holds the state and commands that the app's view models share: the current user, busy, ready and
 * first-load flags, an error message, and commands that are created when first read. Property
 * change notices go through the overridden RaisePropertyChanged, which passes them to a
 * dispatcher. The Facebook, new-user and login commands run async workers. Each worker returns at
 * once while IsBusy is set, calls User or Api, and runs LoadDataCommand when it succeeds. Failures
 * go through HandleException to SetErrorMessage, which turns the exception type into a localized
 * StatusMessage. The navigation helpers get INavigationService from SimpleIoc and only log their
 * failures.
 */
using System;
using System.Threading.Tasks;
using System.Linq.Expressions;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Views;
using App.Core.Comm;
using App.Core.Debug;
using App.Core.Model;
using Ixsavik.Threading;

namespace App.Core.ViewModel
{
    public abstract class ViewModelBase : GalaSoft.MvvmLight.ViewModelBase
    {
        private User _user;

        private bool _isBusy;

        private bool _isReady;

        /// <summary>
        /// Set to true in the constructor; nothing in this class sets it back, so a derived class
        /// or the view must clear it after the first load.
        /// </summary>
        private bool _isFirstLoad;

        /// <summary>
        /// Copies the static User.CurrentUser at construction, so a view model created before login
        /// starts with whatever that value was then.
        /// </summary>
        public ViewModelBase() : base()
        {
            CurrentUser = User.CurrentUser;
            
            _isFirstLoad = true;
        }

        /// <summary>
        /// Re-reads User.CurrentUser each time the view model becomes active, so a login or new
        /// account made elsewhere shows up. The setter only raises a change when the user object
        /// differs.
        /// </summary>
        public virtual void Activate()
        {
            CurrentUser = User.CurrentUser;
        }

        public virtual void Deactivate()
        {
        }

        /// <summary>
        /// Every notice from this class and its subclasses passes through here. It does not call
        /// the base method inline; it hands it as a delegate to the dispatcher's BeginInvoke, so
        /// the notice may arrive after the setter has returned.
        /// </summary>
        public override void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            MainThreadHelper.Dispatcher.BeginInvoke(() => base.RaisePropertyChanged(propertyExpression));
        }

        public string FacebookToken { get; set; }

        public User CurrentUser 
        {
            get { return this._user; }
            set
            {
                // Only raises a change when the value differs by !=, so setting the same user
                // twice does not refresh bindings.
                if (_user != value)
                {
                    _user = value;
                    RaisePropertyChanged(() => CurrentUser);
                }
            }
        }

        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                if (_isBusy != value)
                {
                    _isBusy = value;
                    RaisePropertyChanged(() => IsBusy);
                }
            }
        }

        public bool IsReady
        {
            get { return _isReady; }
            set
            {
                // Unlike IsBusy, IsReady and IsFirstLoad raise a change on every set, even when
                // the value stays the same.
                _isReady = value;
                RaisePropertyChanged(() => IsReady);
            }
        }

        public bool IsFirstLoad
        {
            get { return _isFirstLoad; }
            set
            {
                _isFirstLoad = value;
                RaisePropertyChanged(() => IsFirstLoad);
            }
        }

        /// <summary>
        /// SetErrorMessage offers a Retry action for connection and general errors. This is the
        /// command such a retry would run, and it is assigned only in ExecuteAuthenticateFacebook's
        /// catch block.
        /// </summary>
        public virtual RelayCommand RetryCommand { get; set; }

        protected RelayCommand _loadDataCommand;

        public virtual RelayCommand LoadDataCommand
        {
            get
            {
                // The default is a command that does nothing, so the workers can call Execute on
                // it even when a subclass has not supplied a loader.
                return _loadDataCommand ?? (_loadDataCommand = new RelayCommand(() => { }));
            }
            set
            {
                _loadDataCommand = value;
            }
        }

        RelayCommand _authenticateFacebookCommand;
        
        public RelayCommand AuthenticateFacebookCommand
        {
            get
            {
                // RelayCommand takes a plain action, so the async lambda returns at its first
                // await. Execute comes back before authentication finishes; the result shows up
                // later through IsBusy, IsReady and ErrorMessage.
                return _authenticateFacebookCommand ?? (_authenticateFacebookCommand = new RelayCommand(async () => await ExecuteAuthenticateFacebook()));
            }
            set
            {
                _authenticateFacebookCommand = value;
            }
        }

        RelayCommand _createUserCommand;
        
        public RelayCommand CreateUserCommand
        {
            get
            {
                return _createUserCommand ?? (_createUserCommand = new RelayCommand(async () => await ExecuteCreateUser()));
            }
            set
            {
                _createUserCommand = value;
            }
        }

        RelayCommand _showLoginDialogCommand;

        public RelayCommand ShowLoginDialogCommand
        {
            get
            {
                return _showLoginDialogCommand ?? (_showLoginDialogCommand = new RelayCommand(async () => await ExecuteShowLogin()));
            }
            set
            {
                _showLoginDialogCommand = value;
            }
        }

        RelayCommand _showLoginDialogWithNewAccountCommand;

        public RelayCommand ShowLoginDialogWithNewAccountCommand
        {
            get
            {
                return _showLoginDialogWithNewAccountCommand ?? (_showLoginDialogWithNewAccountCommand = new RelayCommand(async () => await ExecuteShowLoginWithNewAccount()));
            }
            set
            {
                _showLoginDialogWithNewAccountCommand = value;
            }
        }

        RelayCommand _showProfileEditingCommand;

        public RelayCommand ShowProfileEditingCommand
        {
            get
            {
                return _showProfileEditingCommand ?? (_showProfileEditingCommand = new RelayCommand(async () => await ExecuteProfileEditing()));
            }
            set
            {
                _showProfileEditingCommand = value;
            }
        }

        RelayCommand _showLoginCommand;

        public RelayCommand ShowLoginCommand
        {
            get
            {
                return _showLoginCommand ?? (_showLoginCommand = new RelayCommand(async () => await ExecuteShowLoginAsync()));
            }
            set
            {
                _showLoginCommand = value;
            }
        }

        protected async Task ExecuteAuthenticateFacebook()
        {
            // Does nothing without a token. The IsBusy guard stops a second tap from starting a
            // parallel update while one is in flight.
            if (IsBusy || string.IsNullOrWhiteSpace(FacebookToken))
                return;

            ErrorMessage = null;
            IsBusy = true;
            // Ready is cleared for the whole attempt and set again only after a success, so on
            // failure it stays false.
            IsReady = false;

            try
            {
                var user = new User();
                user.FacebookAccessToken = FacebookToken;

                // The server's returned user replaces CurrentUser before the Api is given the
                // token, so if UpdateUser throws, the Api is never authorised.
                CurrentUser = await User.UpdateUser(user);

                Api.Instance.AuthorizeFacebook(FacebookToken); 

                // Busy is cleared before LoadDataCommand runs, so anything it starts sees the view
                // model as idle. The IsBusy = false after the try covers the failure path.
                IsBusy = false;
                LoadDataCommand.Execute(null);
                IsReady = true;
            }
            catch (Exception ex)
            {
                // Points the Retry action of the error message at this same command, so a retry
                // repeats the Facebook sign-in with the current FacebookToken.
                RetryCommand = AuthenticateFacebookCommand;
                HandleException(ex);
            }

            IsBusy = false;
        }

        /// <summary>
        /// Same pattern as the Facebook path but with no token check. It leaves IsReady untouched
        /// at the start and does not change RetryCommand on failure.
        /// </summary>
        protected async Task ExecuteCreateUser()
        {
            if (IsBusy)
                return;

            ErrorMessage = null;
            IsBusy = true;
            try
            {
                CurrentUser = await User.CreateNewUser();

                IsBusy = false;
                LoadDataCommand.Execute(null); 
                IsReady = true;
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            IsBusy = false;
        }


        /// <summary>
        /// Navigates at once and returns a completed task so it fits the async command wrapper. A
        /// failed lookup or navigation is only logged and does not set ErrorMessage.
        /// </summary>
        protected virtual Task ExecuteShowLogin()
        {
            try
            {
                INavigationService navigationService = SimpleIoc.Default.GetInstance<INavigationService>();
                navigationService.NavigateTo("PageLogin", null);
            }
            catch (Exception ex)
            {
                Log.Report(ex);
            }

            return Task.FromResult(true);
        }

        /// <summary>
        /// Replaces CurrentUser with a newly created user before opening the login page. If
        /// creation throws, no navigation happens and the error goes to the user through
        /// HandleException.
        /// </summary>
        protected virtual async Task ExecuteShowLoginWithNewAccount()
        {
            if (IsBusy)
                return;

            ErrorMessage = null;
            IsBusy = true;
            try
            {
                CurrentUser = await User.CreateNewUser();

                INavigationService navigationService = SimpleIoc.Default.GetInstance<INavigationService>();
                navigationService.NavigateTo("PageLogin", null);
                IsBusy = false;
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            IsBusy = false;
        }

        protected virtual Task ExecuteProfileEditing()
        {
            try
            {
                INavigationService navigationService = SimpleIoc.Default.GetInstance<INavigationService>();
                navigationService.NavigateTo("PageProfileEdit", null);
            }
            catch (Exception ex)
            {
                Log.Report(ex);
            }

            return Task.FromResult(true);
        }

        /// <summary>
        /// Uses the NavigateTo overload with no parameter. A failure is logged rather than shown.
        /// </summary>
        async Task ExecuteShowLoginAsync()
        {
            try
            {
                INavigationService navigationService = SimpleIoc.Default.GetInstance<INavigationService>();
                navigationService.NavigateTo("PageLogin");
            }
            catch (Exception ex)
            {
                Log.Report(ex);
            }
        }

        /// <summary>
        /// The single entry point the workers use for failures; it only turns the exception into an
        /// ErrorMessage.
        /// </summary>
        protected void HandleException(Exception exception)
        {
            SetErrorMessage(exception);
        }

        /// <summary>
        /// Order matters: the first matching type wins. Any of the specific types tested before the
        /// ApiException branch that derive from ApiException get their own message instead of the
        /// general one. The auth, connection, validation and general Api branches call Report on
        /// the exception. The Facebook, profile, registration, email and account branches only set
        /// a message.
        /// </summary>
        protected void SetErrorMessage(Exception exception)
        {
            if (exception is ApiAuthorisationException || exception is ApiOAuthException)
            {
                // Authorisation or OAuth failures offer to log in with a new account. ShowContinue
                // also lets the user carry on.
                ErrorMessage = new StatusMessage()
                {
                    Title = ElectionStrings.Localize("StatusMessageAuthorisationTitle").ToUpper(),
                    Text = ElectionStrings.Localize("StatusMessageAuthorisationText"),
                    ActionLabel = ElectionStrings.Localize("StatusMessageAuthorisationButton").ToUpper(),
                    ActionType = StatusMessage.Type.LoginWithNewAccount,
                    ShowContinue = true
                };
                (exception as ApiException).Report();
            }
            else if (exception is ApiConnectionException)
            {
                ErrorMessage = new StatusMessage()
                {
                    Title = ElectionStrings.Localize("StatusMessageConnectionTitle").ToUpper(),
                    Text = ElectionStrings.Localize("StatusMessageConnectionText"),
                    ActionLabel = ElectionStrings.Localize("StatusMessageConnectionButton").ToUpper(),
                    ActionType = StatusMessage.Type.Retry
                };
                (exception as ApiException).Report();
            }
            else if (exception is ApiValidationException)
            {
                ErrorMessage = new StatusMessage()
                {
                    Title = ElectionStrings.Localize("StatusMessageGeneralErrorTitle").ToUpper(),
                    Text = ElectionStrings.Localize("StatusMessageGeneralErrorText"),
                    ActionLabel = ElectionStrings.Localize("StatusMessageGeneralErrorButton").ToUpper(),
                    ActionType = StatusMessage.Type.Retry
                };
                (exception as ApiException).Report();
            }
            else if (exception is FacebookRequiredException || exception is ApiFacebookAuthorisationException)
            {
                // Shows only the Facebook button; ShowAction is false, so no ActionLabel is set.
                ErrorMessage = new StatusMessage()
                {
                    Title = ElectionStrings.Localize("FacebookRequiredAlertTitle").ToUpper(),
                    Text = ElectionStrings.Localize("FacebookRequiredAlertText"),
                    FacebookLabel = ElectionStrings.Localize("FacebookRequiredAlertButtonFacebook").ToUpper(),
                    ActionType = StatusMessage.Type.Facebook,
                    ShowFacebook = true,
                    ShowAction = false
                };
            }
            else if (exception is ApiException)
            {
                ErrorMessage = new StatusMessage()
                {
                    Title = ElectionStrings.Localize("StatusMessageGeneralErrorTitle").ToUpper(),
                    Text = ElectionStrings.Localize("StatusMessageGeneralErrorText"),
                    ActionLabel = ElectionStrings.Localize("StatusMessageGeneralErrorButton").ToUpper(),
                    ActionType = StatusMessage.Type.Retry
                };
                (exception as ApiException).Report();
            }
            else if (exception is ProfileOptionalFieldRequiredException)
            {
                // Sends the user to profile editing with no cancel option. The three cases after
                // it send the user to login and can be cancelled.
                ErrorMessage = new StatusMessage()
                {
                    Title = ElectionStrings.Localize("AccountOptionalAlertTitle").ToUpper(),
                    Text = ElectionStrings.Localize("AccountOptionalAlertText"),
                    ActionLabel = ElectionStrings.Localize("AccountOptionalAlertButtonEdit").ToUpper(),
                    ActionType = StatusMessage.Type.Profile,
                    ShowCancel = false
                };
            }
            else if (exception is RegistrationRequiredException)
            {
                ErrorMessage = new StatusMessage()
                {
                    Title = ElectionStrings.Localize("AccountRequiredAlertTitle").ToUpper(),
                    Text = ElectionStrings.Localize("AccountRequiredAlertText"),
                    ActionLabel = ElectionStrings.Localize("AccountRequiredAlertButtonRegister").ToUpper(),
                    ActionType = StatusMessage.Type.Login,
                    ShowCancel = true
                };
            }
            else if (exception is EmailInvalidException)
            {
                ErrorMessage = new StatusMessage()
                {
                    Title = ElectionStrings.Localize("EmailInvalidAlertTitle").ToUpper(),
                    Text = ElectionStrings.Localize("EmailInvalidAlertText"),
                    ActionLabel = ElectionStrings.Localize("AccountRequiredAlertButtonRegister").ToUpper(),
                    ActionType = StatusMessage.Type.Login,
                    ShowCancel = true
                };
            }
            else if (exception is AccountIncompleteException)
            {
                ErrorMessage = new StatusMessage()
                {
                    Title = ElectionStrings.Localize("AccountIncompleteAlertTitle").ToUpper(),
                    Text = ElectionStrings.Localize("AccountIncompleteAlertText"),
                    ActionLabel = ElectionStrings.Localize("AccountRequiredAlertButtonRegister").ToUpper(),
                    ActionType = StatusMessage.Type.Login,
                    ShowCancel = true
                };
            }
            else
            {
                // Unrecognised exceptions show the general error and are logged at Error severity.
                ErrorMessage = new StatusMessage()
                {
                    Title = ElectionStrings.Localize("StatusMessageGeneralErrorTitle").ToUpper(),
                    Text = ElectionStrings.Localize("StatusMessageGeneralErrorText"),
                    ActionLabel = ElectionStrings.Localize("StatusMessageGeneralErrorButton").ToUpper(),
                    ActionType = StatusMessage.Type.Retry
                };
                Log.Report(exception, Log.Severity.Error);
            }
        }

        StatusMessage _errorMessage;

        public StatusMessage ErrorMessage
        {
            get { return _errorMessage; }
            set
            {
                // Setting null after an error clears the message and raises a change. Setting null
                // again raises nothing, as the workers do at the start of each attempt.
                if (value != _errorMessage)
                {
                    _errorMessage = value;
                    RaisePropertyChanged(() => ErrorMessage);
                }
            }
        }
    }
}

/*
 * Signs a user in with a username and password or through the social login button, and reports the
 * outcome to the rest of the app through the messenger. The focus-change handlers copy typed text
 * into LoginViewModel, the sign-in button runs LoginCommand, and a successful social login stores
 * the token and user id before running FacebookLoginCommand. The view model answers through its
 * LoginSucceed, LoginFail and FacebookLoggedIn events, which are handled only between
 * RegisterUIEventListeners and UnRegisterUIEventListeners. Busy state is shown by an inline
 * progress bar until a social login succeeds; after that a modal progress dialog is used, since
 * nothing here resets the flag. OnCreateView must run before the listeners are registered, because
 * it finds every view they use.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using App.Core;
using App.Core.ViewModel;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using Ixsavik.Threading;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;
using Xamarin.Facebook.Login.Widget;
using App.Core.Debug;
using App.Views;
using App.Core.Styles;
using System.Linq;

namespace App.Fragments
{
    /// <summary>
    /// Fragment for signing in with a username and password, or through the social login button,
    /// whose result it receives.
    /// </summary>
    public class LoginFragment : BaseFragment, IFacebookCallback
    {
        private LinearLayout _linearLayout;

        private BaseTextView _usernameTitle;
        private BaseEditText _usernameTextField;

        private BaseTextView _passwordTitle;
        private BaseEditText _passwordTextField;

        private BaseTextView _validationError;

        private Button _signinButton;
        private Button _forgotPasswordButton;

        private ProgressBar _progressBar;

        private Android.App.ProgressDialog _progressDialog;
        /// <summary>
        /// Chooses between the modal dialog and the inline bar in HandleViewModelPropertyChanged;
        /// only OnSuccess sets it to true, and nothing in this class sets it back to false.
        /// </summary>
        private bool _displayProgressDialog = false;

        private LoginButton _facebookSigninButton;
        /// <summary>
        /// Created in OnCreateView and registered with the social button; OnActivityResult forwards
        /// every activity result to it, so it must exist before any result arrives.
        /// </summary>
        private ICallbackManager _callbackManager;

        #region Constructors

        public LoginFragment()
            : base()
        {
            // The view model is created here and kept in the base field, so the LoginViewModel
            // property below is only a cast of it.
            _viewModelBase = new LoginViewModel();

            _baseStyles = BaseStyles.GetSchema("green", "blue");
        }

        #endregion

        /// <summary>
        /// Returns null if _viewModelBase is not a LoginViewModel, which is why the focus handlers
        /// and OnSuccess check it before use.
        /// </summary>
        public LoginViewModel LoginViewModel { get { return _viewModelBase as LoginViewModel; } }

        protected override int LayoutResource { get { return Resource.Layout.LoginLayout; } }

        #region Life cycle

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base call inflates LayoutResource; every lookup below relies on that layout
            // holding these ids.
            View ret = base.OnCreateView(inflater, container, savedInstanceState);

            _linearLayout = ret.FindViewById<LinearLayout>(Resource.Id.linear_layout);

            // init loginButton

            _signinButton = ret.FindViewById<Button>(Resource.Id.button_signin);
            _signinButton.Text = ElectionStrings.Localize("LoginButtonLogin");

            _usernameTitle = ret.FindViewById<BaseTextView>(Resource.Id.input_username_title_label);
            _usernameTitle.Text = ElectionStrings.Localize("FormLabelUsername");

            _passwordTitle = ret.FindViewById<BaseTextView>(Resource.Id.input_password_title_label);
            _passwordTitle.Text = ElectionStrings.Localize("FormLabelPassword");

            _usernameTextField = ret.FindViewById<BaseEditText>(Resource.Id.input_username_title);

            _passwordTextField = ret.FindViewById<BaseEditText>(Resource.Id.input_password_title);

            _validationError = ret.FindViewById<BaseTextView>(Resource.Id.validation_error);

            _forgotPasswordButton = ret.FindViewById<Button>(Resource.Id.button_forgot_password);
            _forgotPasswordButton.Text = ElectionStrings.Localize("LoginButtonPasswordForgotten");

            _facebookSigninButton = ret.FindViewById<LoginButton>(Resource.Id.facebook_button);
            _facebookSigninButton.Text = ElectionStrings.Localize("FacebookRequiredAlertButtonFacebook");
            // These three permissions must match the ones OnSuccess checks, or each login would be
            // rejected and logged out there.
            _facebookSigninButton.SetReadPermissions("public_profile", "email", "user_friends");
            // Binding the button to this fragment makes the login activity's result come back to
            // this fragment's OnActivityResult.
            _facebookSigninButton.Fragment = this;
            // The manager must exist before RegisterCallback, which routes the button's outcome to
            // this fragment's OnSuccess, OnCancel and OnError.
            _callbackManager = CallbackManagerFactory.Create();
            _facebookSigninButton.RegisterCallback(_callbackManager, this);

            // Made once per view with the hosting Activity, and shown only after a social login
            // has succeeded.
            _progressDialog = ProgressDialogFactory.CreateProgressDialog(Activity);

            _progressBar = ret.FindViewById<ProgressBar>(Resource.Id.progressbar);

            InitBaseStyles();

            return ret;
        }

        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Every result is forwarded whatever its request code; the manager picks out the
            // social login's own result, and the boolean it returns is not used.
            _callbackManager.OnActivityResult(requestCode, resultCode, data);
        }

        #endregion

        #region Event Listeners

        public override void RegisterUIEventListeners()
        {
            base.RegisterUIEventListeners();

            _signinButton.Click += HandleSignInButtonClick;

            _forgotPasswordButton.Click += _forgotPasswordButton_Click;

            _usernameTextField.FocusChange += HandleUserNameTextChanged;
            _passwordTextField.FocusChange += HandlePasswordTextChanged;

            // The view model's outcome events are subscribed together with the UI events, so a
            // login result is only reacted to while the listeners are registered.
            LoginViewModel.LoginSucceed += _loginViewModel_LoginInSucceed;
            LoginViewModel.LoginFail += LoginViewModel_LoginFail;
            LoginViewModel.FacebookLoggedIn += LoginViewModel_FacebookLoggedIn;
        }

        public override void UnRegisterUIEventListeners()
        {
            base.UnRegisterUIEventListeners();

            _signinButton.Click -= HandleSignInButtonClick;

            _forgotPasswordButton.Click -= _forgotPasswordButton_Click;

            _usernameTextField.FocusChange -= HandleUserNameTextChanged;
            _passwordTextField.FocusChange -= HandlePasswordTextChanged;

            // Must mirror RegisterUIEventListeners, so that no view model event reaches this
            // fragment while its listeners are unregistered.
            LoginViewModel.LoginSucceed -= _loginViewModel_LoginInSucceed;
            LoginViewModel.LoginFail -= LoginViewModel_LoginFail;
            LoginViewModel.FacebookLoggedIn -= LoginViewModel_FacebookLoggedIn;
        }

        #endregion

        #region CallBacks

        void _loginViewModel_LoginInSucceed(object sender, EventArgs e)
        {
            // A successful login is announced through the messenger, not by navigating from here.
            RegistrationInfo registrationInfo = new RegistrationInfo() { IsRegistered = true };
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<RegistrationInfo>(registrationInfo);
        }

        /// <summary>
        /// A complete profile is signed in as with a password; an incomplete one is announced as
        /// not registered, so the registration tab shows its missing-information step.
        /// </summary>
        void LoginViewModel_FacebookLoggedIn(object sender, bool profileComplete)
        {
            if (profileComplete)
                _loginViewModel_LoginInSucceed(sender, EventArgs.Empty);
            else
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<RegistrationInfo>(new RegistrationInfo() { IsRegistered = false });
        }

        void LoginViewModel_LoginFail(object sender, string message)
        {
            // Shows the view model's message in the validation view; nothing in this class hides
            // it again, so it stays visible for the rest of this view's life.
            _validationError.Visibility = ViewStates.Visible;
            _validationError.Text = message;

            _validationError.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Clearing focus first fires the focus handlers, so the username and password typed last
        /// reach the view model before LoginCommand runs.
        /// </summary>
        private void HandleSignInButtonClick(object sender, EventArgs e)
        {
            // Activity is read directly, so this handler relies on the fragment being attached
            // when the button is clicked.
            View currentFocusView = Activity.CurrentFocus;
            if (currentFocusView != null)
            {
                currentFocusView.ClearFocus();
            }
            Keyboard.HideSoftKeyboard(Activity);
            // Recorded as the base class's current command before it runs; OnSuccess does the same
            // with FacebookLoginCommand.
            _viewModelBase.LoadDataCommand = LoginViewModel.LoginCommand;
            LoginViewModel.LoginCommand.Execute(null);
        }

        protected override void ViewModelToView()
        {
            base.ViewModelToView();

            // The validators come from the view model, so the fields check input with the rules it
            // holds; they are reassigned on each binding.
            _usernameTextField.Validator = LoginViewModel.UsernameValidator;
            _passwordTextField.Validator = LoginViewModel.PasswordValidator;
        }

        /// <summary>
        /// Runs on focus change, not on each keystroke.
        /// </summary>
        private void HandleUserNameTextChanged(object sender, View.FocusChangeEventArgs e)
        {
            if (LoginViewModel != null)
            {
                // Copies the text on any focus change, gained or lost, so merely entering the
                // field also writes its current text to the view model.
                LoginViewModel.Username = _usernameTextField.Text;
            }
        }
        private void HandlePasswordTextChanged(object sender, View.FocusChangeEventArgs e)
        {
            if (LoginViewModel != null)
            {
                // Like the username handler, the password is copied whenever its field gains or
                // loses focus.
                LoginViewModel.Password = _passwordTextField.Text;
            }
        }

        protected override void HandleViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.HandleViewModelPropertyChanged(sender, e);

            if (e.PropertyName == "IsBusy")
            {
                // Only set after a social login succeeds; until then the inline progress bar shows
                // busy state.
                if (_displayProgressDialog)
                {
                    if (_viewModelBase.IsBusy)
                    {
                        // Show and Dismiss follow each IsBusy change, so the dialog is up exactly
                        // while the view model reports busy.
                        _progressDialog.Show();
                    }
                    else
                    {
                        _progressDialog.Dismiss();
                    }
                }
                else
                {
                    // Visible while busy and Gone otherwise, so the bar takes no layout space when
                    // idle.
                    _progressBar.Visibility = LoginViewModel.IsBusy ? ViewStates.Visible : ViewStates.Gone;
                }
            }
            else if (e.PropertyName == "ErrorMessage")
            {
                // Disables the container while an error message is set.
                _linearLayout.Enabled = (_viewModelBase.ErrorMessage == null);
            }
        }

        private void _forgotPasswordButton_Click(object sender, EventArgs e)
        {
            // The URL is opened by whichever app handles viewing it; StartActivity throws
            // ActivityNotFoundException if no app on the device can.
            Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(LoginViewModel.PasswordForgottenUrl));
            StartActivity(intent);
        }

        public void OnCancel()
        {
            // A cancelled social login is only logged; busy state and the view model are left as
            // they are.
            Console.WriteLine("OnCancel");
        }

        public void OnError(FacebookException error)
        {
            Console.WriteLine("OnError");

            // A null error or a null message shows nothing but still falls through to the busy
            // reset below.
            if (error != null && error.Message != null)
            {
                IDialogService dialogService = SimpleIoc.Default.GetInstance<IDialogService>();

                // The dialog is shown on the main thread one second after the callback, not inside
                // it.
                MainThreadHelper.Dispatcher.TimedInvoke(1000, delegate()
                {
                    dialogService.ShowMessage(error.Message, ElectionStrings.Localize("Error"), ElectionStrings.Localize("Ok"), delegate {});
                });
            }

            // Busy is reset even when no message is shown, so the screen does not stay busy.
            _viewModelBase.IsBusy = false;
        }

        // Called when a completed call to Facebook login with permissions succeed
        public void OnSuccess(Java.Lang.Object result)
        {
            Console.WriteLine("OnSuccess");
            // Results that are not a LoginResult, or a missing view model, are dropped with no
            // message and no busy reset.
            if (LoginViewModel != null)
            {
                LoginResult loginResult = result as LoginResult;
                if (loginResult != null)
                {
                    // checks permission
                    if (!loginResult.RecentlyGrantedPermissions.Contains("public_profile")
                        || !loginResult.RecentlyGrantedPermissions.Contains("email")
                        || !loginResult.RecentlyGrantedPermissions.Contains("user_friends"))
                    {
                        // If any of the three permissions is missing from the recently granted
                        // set, the session is logged out and nothing reaches the view model; for
                        // example, a user who grants public_profile and email but declines
                        // user_friends fails the third Contains and ends here.
                        Log.Console("FacebookLogin", "Permissions wrong");
                        LoginManager.Instance.LogOut();

                        return;
                    }

					// Set before the command runs, so its first IsBusy change already shows the
					// modal dialog instead of the inline bar.
					_displayProgressDialog = true;

                    // The token and user id stay null if the result has no access token.
                    LoginViewModel.FacebookAccountInfoViewModel.AccessToken = loginResult.AccessToken != null ? loginResult.AccessToken.Token : null;
                    // Both values come from the same access token, so they are either both filled
                    // or both null.
                    LoginViewModel.FacebookAccountInfoViewModel.UserId = loginResult.AccessToken != null ? loginResult.AccessToken.UserId : null;
                    // Recorded as the base class's current command before execution, as in
                    // HandleSignInButtonClick.
                    _viewModelBase.LoadDataCommand = LoginViewModel.FacebookLoginCommand;
                    LoginViewModel.FacebookLoginCommand.Execute(null);
                }
            }
        }

        #endregion
    }
}

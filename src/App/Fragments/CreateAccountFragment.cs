/*
 * Drives an account-creation form in one of two steps, Registration or MissingInformations, which
 * NewInstance stores as an int in the fragment's Arguments. Registration adds email and password
 * fields and a Facebook login button, while MissingInformations uses a reduced layout.
 * Focus-change and spinner handlers copy field values into the nested
 * AccountCreationInfoViewModel. The sign-up button runs CreateAccountCommand, and a Facebook login
 * that grants every requested permission runs FacebookLoginCommand. View-model property changes
 * then drive the busy indicator, the validation-error label, and locking the inputs while an error
 * message is set.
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
using GalaSoft.MvvmLight.Messaging;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;
using Xamarin.Facebook.Login.Widget;
using App.Views;
using App.Core.Debug;
using System.Linq;
using App.Core.Styles;
using Ixsavik.Threading;
using GalaSoft.MvvmLight.Views;

namespace App.Fragments
{
    /// <summary>
    /// As the IFacebookCallback, this fragment receives OnSuccess, OnCancel and OnError from the
    /// Facebook login button through _callbackManager.
    /// </summary>
    public class CreateAccountFragment : BaseFragment, IFacebookCallback
    {
        private Button _signupButton;
        private ProgressBar _progressBar;

        private LoginButton _facebookSignupButton;

        /// <summary>
        /// Created only on the Registration step; OnActivityResult forwards every activity result
        /// to it so the Facebook SDK can finish its login flow.
        /// </summary>
        private ICallbackManager _callbackManager;

        private BaseTextView _registrationHintTitle;
        private BaseTextView _registrationHintDescription;

        private LinearLayout _linearLayout;

        private BaseTextView _validationError;

        private BaseTextView _signinTitle;
        private BaseTextView _usernameTitle;
        private BaseTextView _emailTitle;
        private BaseTextView _passwordTitle;
        private BaseTextView _countryTitle;
        private BaseTextView _zipTitle;
        private BaseTextView _agreeTermsTitle;
        private Button _agreeTermsLink;

        private BaseEditText _usernameTextField;
        private BaseEditText _emailTextField;
        private BaseEditText _passwordTextField;
        private BaseEditText _zipTextField;
        private Spinner _countrySpinner;

        private Android.App.ProgressDialog _progressDialog;
        /// <summary>
        /// Starts false and is set to true only in OnSuccess, just before FacebookLoginCommand
        /// runs; nothing here sets it back, so after a Facebook login every IsBusy change uses the
        /// modal dialog instead of the inline progress bar.
        /// </summary>
        private bool _displayProgressDialog;

        public CreateAccountFragment()
            : base()
        {
            // Each fragment instance gets its own view model; the CreateAccountViewModel property
            // below casts this field back to the concrete type.
            _viewModelBase = new CreateAccountViewModel();

            _baseStyles = BaseStyles.GetSchema("green", "blue");
        }

        /// <summary>
        /// The as-cast yields null if _viewModelBase is not a CreateAccountViewModel, which is why
        /// the handlers and ViewModelToView test for null before use.
        /// </summary>
        public CreateAccountViewModel CreateAccountViewModel { get { return _viewModelBase as CreateAccountViewModel; } }

        /// <summary>
        /// Instances should come from here: Step reads from Arguments, which stays null on a
        /// fragment built with the plain constructor.
        /// </summary>
        public static CreateAccountFragment NewInstance(CreateAccountViewModel.Step step)
        {
            CreateAccountFragment fragment = new CreateAccountFragment
            {
                Arguments = new Bundle()
            };

            // The step is stored in the Arguments bundle rather than in a field, so the Android
            // framework keeps it when it recreates the fragment.
            fragment.Arguments.PutInt("step", (int)step);

            return fragment;
        }

        public CreateAccountViewModel.Step Step { get { return (CreateAccountViewModel.Step)Arguments.GetInt("step"); } }

        protected override int LayoutResource {
            get {
                // The MissingInformations step has its own layout, which lacks the social button, the email
                // and the password views; OnCreateView only looks them up on the Registration step.
                if (Step == CreateAccountViewModel.Step.MissingInformations)
                {
                    return Resource.Layout.CreateAccountCompleteLayout;
                }

                return Resource.Layout.CreateAccountLayout;
            }
        }

        #region Life cycle

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Every lookup below searches this root view, so each id must exist in the layout
            // chosen by LayoutResource for the current step.
            View ret = base.OnCreateView(inflater, container, savedInstanceState);

            _linearLayout = ret.FindViewById<LinearLayout>(Resource.Id.linear_layout);

            _registrationHintTitle = ret.FindViewById<BaseTextView>(Resource.Id.register_alert_title);
            _registrationHintDescription = ret.FindViewById<BaseTextView>(Resource.Id.register_alert_text);

            // Only this branch assigns the sign-in title, the Facebook button and the email and
            // password fields; on the MissingInformations step they stay null, and later code
            // checks the email and password fields before use.
            if (Step == CreateAccountViewModel.Step.Registration)
            {
                _registrationHintTitle.Text = ElectionStrings.Localize("RegistrationHintTitle");
                _registrationHintDescription.Text = ElectionStrings.Localize("RegistrationHintDescription");

                _signinTitle = ret.FindViewById<BaseTextView>(Resource.Id.text_input_signin_title);
                _signinTitle.Text = ElectionStrings.Localize("RegistrationEmailTitle");

                // field facebook
                _facebookSignupButton = ret.FindViewById<LoginButton>(Resource.Id.facebook_button_signup);
                _facebookSignupButton.Text = ElectionStrings.Localize("FacebookRequiredAlertButtonFacebook");
                // These three permissions must match the set checked in OnSuccess, which logs out
                // if any of them is missing.
                _facebookSignupButton.SetReadPermissions("public_profile", "email", "user_friends");
                // Binding the button to this fragment makes it start the login from the fragment,
                // so the result comes back through this fragment's OnActivityResult.
                _facebookSignupButton.Fragment = this;
                _callbackManager = CallbackManagerFactory.Create();
                _facebookSignupButton.RegisterCallback(_callbackManager, this);

                _emailTitle = ret.FindViewById<BaseTextView>(Resource.Id.input_email_title_label);
                _emailTitle.Text = ElectionStrings.Localize("FormLabelEmail");

                _passwordTitle = ret.FindViewById<BaseTextView>(Resource.Id.input_password_title_label);
                _passwordTitle.Text = ElectionStrings.Localize("FormLabelPassword");

                _emailTextField = ret.FindViewById<BaseEditText>(Resource.Id.input_email_title);
                _passwordTextField = ret.FindViewById<BaseEditText>(Resource.Id.input_password_title);

            }
            else if (Step == CreateAccountViewModel.Step.MissingInformations)
            {

                _registrationHintTitle.Text = ElectionStrings.Localize("RegistrationFacebookTitle");
                _registrationHintDescription.Text = ElectionStrings.Localize("RegistrationFacebookDescription");
            }

            // field validation
            _validationError = ret.FindViewById<BaseTextView>(Resource.Id.validation_error);
            // The invalid-email message takes precedence; the incomplete-account message is shown
            // only when the email is valid and the step is Registration.
            if (CreateAccountViewModel.CurrentUserEmailIsInvalid)
            {
                _validationError.Visibility = ViewStates.Visible;
                _validationError.Text = ElectionStrings.Localize("EmailInvalidAlertText");
            }
            else if (Step == CreateAccountViewModel.Step.Registration && CreateAccountViewModel.CurrentUserAccountIsIncomplete)
            {
                _validationError.Visibility = ViewStates.Visible;
                _validationError.Text = ElectionStrings.Localize("AccountIncompleteAlertText");
            }


            _usernameTitle = ret.FindViewById<BaseTextView>(Resource.Id.input_username_title_label);
            _usernameTitle.Text = ElectionStrings.Localize("FormLabelUsername");

            _countryTitle = ret.FindViewById<BaseTextView>(Resource.Id.input_country_title_label);
            _countryTitle.Text = ElectionStrings.Localize("FormLabelCountry");

            _zipTitle = ret.FindViewById<BaseTextView>(Resource.Id.input_zip_title_label);
            _zipTitle.Text = ElectionStrings.Localize("FormLabelZip");

            _agreeTermsTitle = ret.FindViewById<BaseTextView>(Resource.Id.register_agree_termsAndConditions);
            _agreeTermsTitle.Text = ElectionStrings.Localize("RegistrationAgreeTermsText");

            _agreeTermsLink = ret.FindViewById<Button>(Resource.Id.register_agree_termsAndConditions_link);
            _agreeTermsLink.Text = ElectionStrings.Localize("RegistrationAgreeTermsLink");

            _signupButton = ret.FindViewById<Button>(Resource.Id.button_signup);
            _signupButton.Text = ElectionStrings.Localize("RegistrationButtonCreateAccount");

            _usernameTextField = ret.FindViewById<BaseEditText>(Resource.Id.input_username_title);

            _zipTextField = ret.FindViewById<BaseEditText>(Resource.Id.input_zip_title);

            _countrySpinner = ret.FindViewById<Spinner>(Resource.Id.input_country_title);

            _progressBar = ret.FindViewById<ProgressBar>(Resource.Id.progressbar);

            // The dialog is created for both steps, but HandleViewModelPropertyChanged shows it
            // only after _displayProgressDialog is set.
            _progressDialog = ProgressDialogFactory.CreateProgressDialog(Activity);

            InitBaseStyles();

            return ret;
        }

        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // On the MissingInformations step no callback manager is created, so this call relies on no login
            // result coming back to a fragment on that step.
            _callbackManager.OnActivityResult(requestCode, resultCode, data);
        }

        public override void RegisterUIEventListeners()
        {
            base.RegisterUIEventListeners();

            _agreeTermsLink.Click += _agreeTermsLink_Click;

            _signupButton.Click += HandleSignUpButtonClick;

            // Values reach the view model when a field gains or loses focus, not on each
            // keystroke; HandleSignUpButtonClick clears focus so the last edited field still
            // copies its text.
            _usernameTextField.FocusChange += HandleUserNameTextChanged;

            // Email and password exist only on the Registration step, hence the null checks here and
            // in the matching unregister.
            if (_emailTextField != null)
            {
                _emailTextField.FocusChange += HandleEmailTextChanged;
            }

            if (_passwordTextField != null)
            {
                _passwordTextField.FocusChange += HandlePasswordTextChanged;
            }

            _zipTextField.FocusChange += HandleZipTextChanged;

            _countrySpinner.ItemSelected += HandleCountryItemSelected;

            // This subscription is on the nested AccountCreationInfoViewModel, not on
            // _viewModelBase, so it has to be removed separately here, in
            // UnRegisterUIEventListeners and in OnDestroy.
            CreateAccountViewModel.AccountCreationInfoViewModel.PropertyChanged += AccountInfoViewModelPropertyChanged;
        }

        /// <summary>
        /// Mirrors RegisterUIEventListeners handler for handler; each removal pairs with an
        /// addition above.
        /// </summary>
        public override void UnRegisterUIEventListeners()
        {
            base.UnRegisterUIEventListeners();

            _agreeTermsLink.Click -= _agreeTermsLink_Click;

            _signupButton.Click -= HandleSignUpButtonClick;

            _usernameTextField.FocusChange -= HandleUserNameTextChanged;

            if (_emailTextField != null)
            {
                _emailTextField.FocusChange -= HandleEmailTextChanged;
            }

            if (_passwordTextField != null)
            {
                _passwordTextField.FocusChange -= HandlePasswordTextChanged;
            }
            _zipTextField.FocusChange -= HandleZipTextChanged;

            _countrySpinner.ItemSelected -= HandleCountryItemSelected;

            CreateAccountViewModel.AccountCreationInfoViewModel.PropertyChanged -= AccountInfoViewModelPropertyChanged;
        }

        protected override void ViewModelToView()
        {
            base.ViewModelToView();

            if (CreateAccountViewModel == null)
            {
                return;
            }

            // The view model learns the current step only here, from the fragment's Arguments.
            CreateAccountViewModel.CurrentStep = Step;

            // Each call resets the country to "CH" before the spinner selection is read from
            // CountryIndex, so any earlier choice is overwritten.
            CreateAccountViewModel.AccountCreationInfoViewModel.CountryCode = "CH";

            // The spinner lists SupportedCountries in order, so a spinner position and
            // CountryIndex refer to the same entry.
            _countrySpinner.Adapter = new ArrayAdapter<string>(Activity, Resource.Layout.BaseSpinnerItemLayout, CreateAccountViewModel.AccountCreationInfoViewModel.SupportedCountries);
            _countrySpinner.SetSelection(CreateAccountViewModel.AccountCreationInfoViewModel.CountryIndex);

            // The zip field's state is applied once here and again whenever the nested view model
            // raises ZipEnabled.
            UpdateZipEnabledState();

            // Each field gets the validator for its value; the email and password validators are
            // attached only when those fields exist, which is the Registration step.
            _usernameTextField.Validator = CreateAccountViewModel.AccountCreationInfoViewModel.UserNameValidator;
            if (_emailTextField != null)
            {
                _emailTextField.Validator = CreateAccountViewModel.AccountCreationInfoViewModel.EmailValidator;
            }

            if (_passwordTextField != null)
            {
                _passwordTextField.Validator = CreateAccountViewModel.AccountCreationInfoViewModel.PasswordValidator;
            }
            _zipTextField.Validator = CreateAccountViewModel.AccountCreationInfoViewModel.ZipValidator;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();

            // Also removed here in case UnRegisterUIEventListeners did not run; removing a handler
            // that is no longer attached has no effect on a C# event.
            CreateAccountViewModel.AccountCreationInfoViewModel.PropertyChanged -= AccountInfoViewModelPropertyChanged;
        }

        #endregion

        #region Events

        /// <summary>
        /// Each focus handler copies the whole current text of its field into the matching
        /// property, whether focus was gained or lost.
        /// </summary>
        private void HandleUserNameTextChanged(object sender, View.FocusChangeEventArgs e)
        {
            if (CreateAccountViewModel != null)
            {
                CreateAccountViewModel.AccountCreationInfoViewModel.Username = _usernameTextField.Text;
                
            }
        }

        private void HandleEmailTextChanged(object sender, View.FocusChangeEventArgs e)
        {
            if (CreateAccountViewModel != null)
            {
                CreateAccountViewModel.AccountCreationInfoViewModel.Email = _emailTextField.Text;
            }
        }

        private void HandlePasswordTextChanged(object sender, View.FocusChangeEventArgs e)
        {
            if (CreateAccountViewModel != null)
            {
                CreateAccountViewModel.AccountCreationInfoViewModel.Password = _passwordTextField.Text;
            }
        }

        private void HandleZipTextChanged(object sender, View.FocusChangeEventArgs e)
        {
            if (CreateAccountViewModel != null)
            {
                CreateAccountViewModel.AccountCreationInfoViewModel.Zip = _zipTextField.Text;
            }
        }

        private void HandleCountryItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            if (CreateAccountViewModel != null)
            {
                // e.Position indexes the adapter built from SupportedCountries in ViewModelToView.
                CreateAccountViewModel.AccountCreationInfoViewModel.CountryIndex = e.Position;
            }
        }

        private void HandleSignUpButtonClick(object sender, EventArgs e)
        {
            // Clearing focus fires the edited field's FocusChange handler, so its latest text
            // reaches the view model before CreateAccountCommand executes.
            View currentFocusView = Activity.CurrentFocus;
            if (currentFocusView != null) 
            {                
                currentFocusView.ClearFocus();
            }
            Keyboard.HideSoftKeyboard(Activity);
            // LoadDataCommand is pointed at the command about to run; OnSuccess does the same with
            // FacebookLoginCommand.
            _viewModelBase.LoadDataCommand = CreateAccountViewModel.CreateAccountCommand;
            CreateAccountViewModel.CreateAccountCommand.Execute(null);
        }

        public void OnCancel()
        {
            Console.WriteLine("OnCancel");
        }

        /// <summary>
        /// Shows the Facebook error text in a dialog, posted through the main-thread dispatcher
        /// with a 1000 delay. When the error or its message is null, no dialog is shown, but IsBusy
        /// is cleared in either case.
        /// </summary>
        public void OnError(FacebookException error)
        {
            Console.WriteLine("OnError");

            if (error != null && error.Message != null)
            {
                IDialogService dialogService = SimpleIoc.Default.GetInstance<IDialogService>();

                MainThreadHelper.Dispatcher.TimedInvoke(1000, delegate()
                {
                    dialogService.ShowMessage(error.Message, ElectionStrings.Localize("Error"), ElectionStrings.Localize("Ok"), delegate {});
                });
            }

            _viewModelBase.IsBusy = false;
        }

        // Called when a completed call to Facebook login with permissions succeed
        public void OnSuccess(Java.Lang.Object result)
        {
            Console.WriteLine("OnSuccess");
            if (CreateAccountViewModel != null)
            {
                LoginResult loginResult = result as LoginResult;
                if (loginResult != null)
                {
                    // checks permission
                    if (!loginResult.RecentlyGrantedPermissions.Contains("public_profile")
                        || !loginResult.RecentlyGrantedPermissions.Contains("email")
                        || !loginResult.RecentlyGrantedPermissions.Contains("user_friends"))
                    {
                        Log.Console("FacebookLogin", "Permissions wrong");
                        LoginManager.Instance.LogOut();

                        return;
                    }

                    // Set before the command runs so that the IsBusy changes it raises show and
                    // dismiss the modal dialog rather than the progress bar.
                    _displayProgressDialog = true;

                    // A null access token leaves both AccessToken and UserId null in the view
                    // model.
                    CreateAccountViewModel.FacebookAccountInfoViewModel.AccessToken = loginResult.AccessToken != null ? loginResult.AccessToken.Token : null;
                    CreateAccountViewModel.FacebookAccountInfoViewModel.UserId = loginResult.AccessToken != null ? loginResult.AccessToken.UserId : null;
                    _viewModelBase.LoadDataCommand = CreateAccountViewModel.FacebookLoginCommand;
                    CreateAccountViewModel.FacebookLoginCommand.Execute(null);
                }
            }
        }

        private void _agreeTermsLink_Click(object sender, EventArgs e)
        {
            // Opens the terms URL from the view model with an ACTION_VIEW intent, handing it to
            // whichever app handles that URI.
            Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(CreateAccountViewModel.AccountCreationInfoViewModel.TermsAndConditionUrl));
            StartActivity(intent);
        }
        #endregion

        #region Callbacks

        /// <summary>
        /// Reacts by property name: IsBusy switches the busy indicator, ValidationError refreshes
        /// the error label, and ErrorMessage locks or unlocks the form.
        /// </summary>
        protected override void HandleViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.HandleViewModelPropertyChanged(sender, e);

            if (e.PropertyName == "IsBusy")
            {
                if (_displayProgressDialog)
                {
                    if (_viewModelBase.IsBusy)
                    {
                        _progressDialog.Show();
                    }
                    else
                    {
                        _progressDialog.Dismiss();
                    }
                }
                else
                {
                    // CreateAccountViewModel is the same object as _viewModelBase, seen through
                    // the cast.
                    _progressBar.Visibility = CreateAccountViewModel.IsBusy ? ViewStates.Visible : ViewStates.Gone;
                }
            }
            else if (e.PropertyName == "ValidationError")
            {
                UpdateValidationError();
            }
            else if (e.PropertyName == "ErrorMessage")
            {
                // A non-null error message requests a scroll and disables the inputs; when the
                // message is cleared back to null, the inputs are enabled again.
                if (_viewModelBase.ErrorMessage != null)
                {
                    Messenger.Default.Send(new ScrollInfo() { NeedScroll = true });

                    EnableTouch(false);
                }
                else
                {
                    EnableTouch(true);
                }
            }
        }

        /// <summary>
        /// Toggles every input and the sign-up button, skipping the email and password fields when
        /// they are absent; the terms link is not affected.
        /// </summary>
        private void EnableTouch(bool enabled)
        {
            _usernameTextField.Enabled = enabled;
            if (_emailTextField != null)
            {
                _emailTextField.Enabled = enabled;
            }
            if (_passwordTextField != null)
            {
                _passwordTextField.Enabled = enabled;
            }
            _zipTextField.Enabled = enabled;
            _countrySpinner.Enabled = enabled;
            _signupButton.Enabled = enabled;
        }

        /// <summary>
        /// When zip is disabled the field text is also emptied; this does not write to the view
        /// model, whose Zip changes only through HandleZipTextChanged.
        /// </summary>
        private void UpdateZipEnabledState()
        {
            _zipTextField.SetEnabled(CreateAccountViewModel.AccountCreationInfoViewModel.ZipEnabled);
            if (!CreateAccountViewModel.AccountCreationInfoViewModel.ZipEnabled)
            {
                _zipTextField.Text = string.Empty;
            }
        }

        /// <summary>
        /// Only a ZipEnabled change has an effect; every other property name leaves the view
        /// unchanged.
        /// </summary>
        private void AccountInfoViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsMandoryInfosValid")
            {
            }
            else if (e.PropertyName == "ZipEnabled")
            {
                UpdateZipEnabledState();
            }
        }

        /// <summary>
        /// A null or empty ValidationError hides the label, and any other value shows it and
        /// requests a scroll. The text is assigned in both cases, so clearing the error also
        /// empties the label.
        /// </summary>
        private void UpdateValidationError()
        {
            if (string.IsNullOrEmpty(CreateAccountViewModel.ValidationError))
            {
                _validationError.Visibility = ViewStates.Gone;
            }
            else 
            {
                _validationError.Visibility = ViewStates.Visible;

                Messenger.Default.Send(new ScrollInfo() { NeedScroll = true });

            }

            _validationError.Text = CreateAccountViewModel.ValidationError;
        }

        #endregion
    }
}

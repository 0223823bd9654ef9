using System;
using System.Linq;
using System.Threading.Tasks;
using App.Core.Model;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Ixsavik.DataValidation;
using App.Core.Comm;

namespace App.Core.ViewModel
{
	public class LoginViewModel : LoginBaseViewModel
	{
		#region == Variables ==
		protected String _username;//use for validation
		protected String _password;

		private Boolean _isValid;

		private SyntaxValidator _usernameValidator;
		private SyntaxValidator _passwordValidator;

		private RelayCommand _loginCommand;

		#endregion

		public LoginViewModel () : base()
		{
			// Prepare validation
			_usernameValidator = new SyntaxValidator ();
			// The whole name must be 3 to 30 characters long, of letters, digits, dot, underscore
			// and space.
			_usernameValidator.AddRule (new SyntaxRule ("^.{3,30}$", ElectionStrings.Localize ("ErrorWrongUsername")));
			_usernameValidator.AddRule (new SyntaxRule ("^[a-zA-Z0-9._ ]*$", ElectionStrings.Localize ("ErrorOnlyAlphaNumericChars")));
			_usernameValidator.Input = String.Empty;

			_passwordValidator = new PasswordValidator (ElectionStrings.Localize ("ErrorWrongPassword"));
			_passwordValidator.Input = String.Empty;
		}

		#region == Events ==
		public event EventHandler LoginSucceed;
		public event EventHandler<String> LoginFail;
		#endregion

		#region == Properties ==
		public String Username {
			get { return _username; }
			set { 
				if (value == _username) 
					return;
				
				// The value is trimmed before it is stored, so typing "bob " saves "bob"; the
				// equality check above compares the value before trimming.
				_username = value.Trim ();

				// Check validity
				_usernameValidator.Input = _username;
				EvalValidity ();

				RaisePropertyChanged ("Username");
			}
		}

		public SyntaxValidator UsernameValidator {
			get { return _usernameValidator; }
		}

		public String Password {
			get { return _password; }
			set { 
				if (value == _password) 
					return;
				
				_password = value.Trim ();

				// Check validity
				_passwordValidator.Input = _password;
				EvalValidity ();

				RaisePropertyChanged ("Password");
			}
		}

		public SyntaxValidator PasswordValidator {
			get { return _passwordValidator; }
		}

		public Boolean IsValid {
			get { return _isValid;	}
			private set { 
				if (value == _isValid)
					return;
				
				_isValid = value;
				RaisePropertyChanged ("IsValid");
			}
		}
		#endregion

		#region == Validation ==
		private void EvalValidity ()
		{
			// Fields given?
			if (String.IsNullOrEmpty (Username)) {
				IsValid = false;
				return;
			}

			if (String.IsNullOrEmpty (Password)) {
				IsValid = false;
				return;
			}

			// Only other validation is performed
			if (UsernameValidator.IsValid == false) {
				IsValid = false;
				return;
			}

			if (PasswordValidator.IsValid == false) {
				IsValid = false;
				return;
			}

			IsValid = true;

		}

		public RelayCommand LoginCommand {
			get {
				return _loginCommand
				?? (_loginCommand = new RelayCommand (
					async () => {
						await ExecuteLoginAsync ();
					},
					() => CanLogin));
			}
		}

		#endregion

		#region == Actions ==
		/// <summary>
		/// Evaluates all fields without setting the violations message flag. Useful to show ticks for a form submission button
		/// </summary>
		private void EvaluateFields ()
		{
			UsernameValidator.Evaluate ();
			PasswordValidator.Evaluate ();
		}

		private async Task ExecuteLoginAsync ()
		{
			// Stops a second tap from starting another login while one is still running.
			if (IsBusy)
				return;

			ErrorMessage = null;
			IsBusy = true;

			try {

				// A user already known to have an invalid email is refused without a server call,
				// but only if the name entered matches.
				if (CurrentUser != null && CurrentUser.EmailIsInvalid && CurrentUser.Username == _username) {
					if (LoginFail != null)
						LoginFail (this, ElectionStrings.Localize ("EmailInvalidAlertText"));
					
					IsBusy = false;
					return;
				}

				CurrentUser = await App.Core.Model.User.LoginUser (Username, Password);

				if (CurrentUser != null && CurrentUser.EmailIsInvalid) {
					if (LoginFail != null)
						LoginFail (this, ElectionStrings.Localize ("EmailInvalidAlertText"));
					
					IsBusy = false;
					return;
				}

				if (LoginSucceed != null)
					LoginSucceed (this, new EventArgs ());
				
			} catch (Exception ex) {
				// check invalid data exceptions
				if (ex is ApiOAuthException || ex is ApiAuthorisationException) {
					if (LoginFail != null)
						LoginFail (this, ElectionStrings.Localize ("LoginErrorDefault"));
					
				} else if (ex is ApiValidationException) {
					// Server field errors are copied onto the matching validators so each message
					// shows under its own field.
					HandleDataValidationError (false, (ApiValidationException)ex);

				} else {
					HandleException (ex);
				}
			}

			// Also runs after a handled exception; the early returns clear IsBusy on their own.
			IsBusy = false;
		}

		private void HandleDataValidationError (Boolean accountCreation, ApiValidationException ex)
		{
			// We only deal with expected failures which the user has control over
			foreach (var resp in ex.FieldExceptions) {
				if (String.Equals (resp.Field, "Password")) {
					PasswordValidator.ViolationsMessages = resp.Errors.ToArray ();
					PasswordValidator.IsValid = false;
				}

				if (String.Equals (resp.Field, "Username")) {
					UsernameValidator.ViolationsMessages = resp.Errors.ToArray ();
					UsernameValidator.IsValid = false;
				}
			}
		}
		#endregion


		/// <summary>
		/// Reading this property also re-evaluates both validators, so the login button state
		/// follows the fields even when the form starts out already filled.
		/// </summary>
		public bool CanLogin {
			get {
				// Fly light: revalidate the fields, as this property is used to control enabling of the button anyway;
				// we might as well use it to update validty if something weren't ok. i.e. Bugfix: button was striked out at start if all fields were filled.
				EvaluateFields ();
				return IsValid;
			}
		}

		public string PasswordForgottenUrl {
			get {
				return "http://www.votingquiz.example/account/password_reset/";
			}
		}
	}

}

using System;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Command;
using App.Core.Comm;
using App.Core.Model;

namespace App.Core.ViewModel
{
    /// <summary>
    /// The base of the login and account creation screens.
    /// </summary>
    public abstract partial class LoginBaseViewModel : ViewModelBase
    {
        private FacebookAccountInfoViewModel _facebookAccountInfoViewModel = new FacebookAccountInfoViewModel();

        public LoginBaseViewModel() : base()
        {
        }

        /// <summary>
        /// Raised after a Facebook sign-in with whether the account's profile is complete.
        /// </summary>
        public event EventHandler<bool> FacebookLoggedIn;

        public FacebookAccountInfoViewModel FacebookAccountInfoViewModel
        {
            get { return _facebookAccountInfoViewModel; }
        }

        private RelayCommand _facebookLoginCommand;
        public RelayCommand FacebookLoginCommand
        {
            get
            {
                return _facebookLoginCommand
                    ?? (_facebookLoginCommand = new RelayCommand(async () => await ExecuteFacebookLoginAsync()));
            }
        }

        /// <summary>
        /// The sign-in of AuthenticateFacebookCommand with the token given here. It does not run
        /// LoadDataCommand afterwards, as that one does: the screens make this command their
        /// LoadDataCommand, for the error panel's retry.
        /// </summary>
        async Task ExecuteFacebookLoginAsync()
        {
            FacebookToken = _facebookAccountInfoViewModel.AccessToken;
            if (IsBusy || string.IsNullOrWhiteSpace(FacebookToken))
                return;

            ErrorMessage = null;
            IsBusy = true;

            try
            {
                CurrentUser = await User.UpdateUser(new User { FacebookAccessToken = FacebookToken });
                Api.Instance.AuthorizeFacebook(FacebookToken);

                // Cleared first, as in AuthenticateFacebookCommand: the listeners may take the
                // screen away.
                IsBusy = false;
                if (FacebookLoggedIn != null)
                    FacebookLoggedIn(this, CurrentUser.HasFinishedRegistration);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            IsBusy = false;
        }
    }

    /// <summary>
    /// What the Facebook login handed back.
    /// </summary>
    public class FacebookAccountInfoViewModel
    {
        public string AccessToken { get; set; }

        public string UserId { get; set; }
    }
}

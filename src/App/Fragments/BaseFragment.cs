/*
 * Gives screen fragments a shared life cycle around a view model and an error overlay. On resume
 * the view model is activated, subclasses copy its state into views, and the error buttons are
 * wired; pause undoes both. A change of the view model's ErrorMessage shows or hides the
 * ErrorView, whose action button routes by ActionType to login, profile or retry commands.
 * Facebook login and the friend-invite dialog both report through one callback manager and the
 * IFacebookCallback methods here, with _isInvitingFriends telling an invite result from a login
 * result.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using Android.Graphics;
using Android.Graphics.Drawables;

using App.Core;
using App.Core.ViewModel;
using App.Core.Styles;
using App.Core.Model;

using App.Views;
using Ixsavik.Threading;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using App.Core.Debug;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;
using Xamarin.Facebook.Login.Widget;
using GalaSoft.MvvmLight.Views;
using Xamarin.Facebook.FriendsInvite;
using Xamarin.Facebook.Share.Model;
using Xamarin.Facebook.Share.Widget;
using Console = System.Console;

namespace App.Fragments
{
	public abstract class BaseFragment : Android.Support.V4.App.Fragment, IFacebookCallback
	{
		public ErrorView ErrorView { get; set;}

		/// <summary>
		/// Subclasses must assign this before base.OnCreate; a view model set later is never
		/// subscribed to property changes, though OnResume still activates it.
		/// </summary>
		protected ViewModelBase _viewModelBase;
		protected BaseStyles _baseStyles;

		/// <summary>
		/// Tells OnSuccess whether the pending result came from the invite dialog (true) or a login
		/// button (false).
		/// </summary>
		protected bool _isInvitingFriends;

		/// <summary>
		/// Created anew for each login button setup or invite dialog and dropped when the overlay
		/// hides; OnActivityResult forwards only while it exists.
		/// </summary>
		private ICallbackManager _facebookCallbackManager;

		protected BaseFragment ()
		{
		}

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			if (_viewModelBase != null) {
				_viewModelBase.PropertyChanged += HandleViewModelPropertyChanged;
			}
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// Create and return your view hierarchy
			View fragmentView = inflater.Inflate (LayoutResource, container, false);

			// The layout may lack an ErrorView; every error method then does nothing.
			ErrorView = fragmentView.FindViewById<ErrorView>(Resource.Id.error);


			return fragmentView;
		}

		public override void OnActivityResult (int requestCode, int resultCode, Android.Content.Intent data)
		{
			base.OnActivityResult (requestCode, resultCode, data);

			// Facebook login and invite activities return here; forwarding is what makes
			// OnSuccess, OnCancel or OnError run.
			if (_facebookCallbackManager != null)
				_facebookCallbackManager.OnActivityResult (requestCode, resultCode, data);
		}

		public override void OnResume ()
		{
			base.OnResume ();

			if (_viewModelBase != null)
				_viewModelBase.Activate ();

			// The view model is activated first so ViewModelToView reads current state; OnPause
			// removes the listeners, so resuming never stacks duplicate click handlers.
			ViewModelToView ();
			RegisterUIEventListeners ();
		}

		public override void OnPause ()
		{
			base.OnPause ();

			if (_viewModelBase != null)
				_viewModelBase.Deactivate ();

			UnRegisterUIEventListeners ();
		}

		protected abstract int LayoutResource{ get;}

		public virtual void RegisterUIEventListeners ()
		{
			if(ErrorView != null) {
				ErrorView.ActionButton.Click += ErrorView_RetryButton_Click;
				ErrorView.ContinueButton.Click += ErrorView_ContinueButton_Click;
				ErrorView.CancelButton.Click += ErrorView_CancelButton_Click;
			}
		}

		public virtual void UnRegisterUIEventListeners ()
		{
			if(ErrorView != null) {
				ErrorView.ActionButton.Click -= ErrorView_RetryButton_Click;
				ErrorView.ContinueButton.Click -= ErrorView_ContinueButton_Click;
				ErrorView.CancelButton.Click -= ErrorView_CancelButton_Click;
			}
		}

		/// <summary>
		/// Not called by this class; a subclass calls it once _baseStyles and the views exist.
		/// </summary>
		public virtual void InitBaseStyles ()
		{
			if (_baseStyles == null)
				return;

			if (ErrorView != null) {
				// Mutate gives these drawables their own state, so recolouring them does not
				// change other users of the same resource.
				LayerDrawable errorActionButtonDrawable = (LayerDrawable)Resources.GetDrawable (Resource.Drawable.error_action_button_background).Mutate ();
				GradientDrawable errorActionButtonEdge = (GradientDrawable)errorActionButtonDrawable.FindDrawableByLayerId (Resource.Id.action_button_background_edge);
				errorActionButtonEdge.SetColor (_baseStyles.ColorButtonBackground.GetValue ().ToArgb ());

				LayerDrawable messageButtonDrawable = (LayerDrawable)Resources.GetDrawable (Resource.Drawable.error_message_button_background).Mutate ();
				GradientDrawable activeButtonEdgeBottom = (GradientDrawable)messageButtonDrawable.FindDrawableByLayerId (Resource.Id.message_button_background_edge);
				activeButtonEdgeBottom.SetColor (_baseStyles.ColorButtonBackgroundActive.GetValue ().ToArgb ());
				GradientDrawable activeButtonEdgeTop = (GradientDrawable)messageButtonDrawable.FindDrawableByLayerId (Resource.Id.message_button_glow);
				activeButtonEdgeTop.SetColor (_baseStyles.ColorButtonBackgroundActive.GetValue ().ToArgb ());

				ErrorView.ActionButton.SetTextColor (_baseStyles.ColorButtonText.GetValue ());
				// All three buttons share these two drawable instances.
				ErrorView.ActionButton.HighlightedBackground = messageButtonDrawable;
				ErrorView.ActionButton.NormalBackground = errorActionButtonDrawable;
				ErrorView.ActionButton.Background = errorActionButtonDrawable;

				ErrorView.ContinueButton.SetTextColor (_baseStyles.ColorButtonText.GetValue ());
				ErrorView.ContinueButton.HighlightedBackground = messageButtonDrawable;
				ErrorView.ContinueButton.NormalBackground = errorActionButtonDrawable;
				ErrorView.ContinueButton.Background = errorActionButtonDrawable;

				ErrorView.CancelButton.SetTextColor (_baseStyles.ColorButtonText.GetValue ());
				ErrorView.CancelButton.HighlightedBackground = messageButtonDrawable;
				ErrorView.CancelButton.NormalBackground = errorActionButtonDrawable;
				ErrorView.CancelButton.Background = errorActionButtonDrawable;

				ErrorView.SetBackgroundColor (Resources.GetColor (Resource.Color.error_background));
				ErrorView.Title.SetTextColor (Resources.GetColor (Resource.Color.secondary_text));
				ErrorView.Text.SetTextColor (Resources.GetColor (Resource.Color.secondary_text));
			}
		}
			
		protected virtual void ViewModelToView ()
		{
		}
			
		protected virtual void HandleViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e){

			if( e.PropertyName == "ErrorMessage"){
				// Hiding first unhooks the previous login click handler, so showing a replacement
				// message never attaches it twice.
				if( _viewModelBase.ErrorMessage != null) {
					HideErrorMessage();
					ShowErrorMessage(_viewModelBase.ErrorMessage);
				} else {
					HideErrorMessage ();
				}
			}
		}

		public override void OnDestroy ()
		{
			base.OnDestroy ();

			if (_viewModelBase != null) {
				_viewModelBase.PropertyChanged -= HandleViewModelPropertyChanged;
				_viewModelBase.Deactivate ();
			}
		}

		public virtual void ShowErrorMessage (StatusMessage message)
		{
			if(ErrorView == null)
				return;
			
			ErrorView.ErrorMessage = message;

			// Needs to do here, because there can be only one Button per Fragemnt with the right callback assigned
			if (message.ShowFacebook) {
				// The manager must exist before the login button registers with it;
				// OnActivityResult forwards to whichever manager is current.
				_facebookCallbackManager = CallbackManagerFactory.Create ();
				ErrorView.LoginButton.SetReadPermissions ("public_profile", "email", "user_friends");
				ErrorView.LoginButton.Fragment = this;
				ErrorView.LoginButton.RegisterCallback (_facebookCallbackManager, this);
				ErrorView.LoginButton.Click += ErrorView_LoginButton_Click;
			}

			// User needs to be logged out of facebook
			if (_viewModelBase.ErrorMessage != null) {
				// Checks the view model's ErrorMessage, not the argument; for login-type actions
				// any current Facebook session is ended.
				if (_viewModelBase.ErrorMessage.ActionType == StatusMessage.Type.Login ||
				    _viewModelBase.ErrorMessage.ActionType == StatusMessage.Type.LoginWithNewAccount ||
				    _viewModelBase.ErrorMessage.ActionType == StatusMessage.Type.Facebook) {
					LoginManager.Instance.LogOut ();
				}
			}

			ErrorView.Visibility = Android.Views.ViewStates.Visible;
			ErrorView.Alpha = 0f;
			
			AnimationHelper animationHelper = new AnimationHelper ();
			animationHelper.FadeIn (ErrorView, null, 1, 0.3);
		}

		void HideErrorMessage()
		{
			if(ErrorView == null)
				return;
			
			// Without a manager, later Facebook results for this overlay are not forwarded.
			_facebookCallbackManager = null;
			ErrorView.Visibility = Android.Views.ViewStates.Gone;
			ErrorView.LoginButton.Click -= ErrorView_LoginButton_Click;
		}

		protected void ErrorView_RetryButton_Click (object sender, System.EventArgs e)
		{
			HandleErrorAction ();
		}

		void HandleErrorAction ()
		{
			// LoginWithNewAccount, Login and Profile run commands and leave the overlay visible;
			// Retry or no message hides it and retries; None only hides; anything else hides and
			// logs a warning. Command exceptions are logged, not rethrown.
			if (_viewModelBase.ErrorMessage != null && _viewModelBase.ErrorMessage.ActionType == StatusMessage.Type.LoginWithNewAccount) {
				
				try {
									
					_viewModelBase.ShowLoginDialogWithNewAccountCommand.Execute (null);
				}catch(System.Exception dialogException) {
					
					Log.Report (dialogException);
				} 
			} else if (_viewModelBase.ErrorMessage != null && _viewModelBase.ErrorMessage.ActionType == StatusMessage.Type.Login) {
				
				try {
						
					_viewModelBase.ShowLoginDialogCommand.Execute (null);
				}catch(System.Exception dialogException) {
					
					Log.Report (dialogException);
				}	
			} else if (_viewModelBase.ErrorMessage != null && _viewModelBase.ErrorMessage.ActionType == StatusMessage.Type.Profile) {
				
				try {
					
					_viewModelBase.ShowProfileEditingCommand.Execute (null);
				}catch(System.Exception dialogException) {
					
					Log.Report (dialogException);
				}
			}
			else if (_viewModelBase.ErrorMessage == null || _viewModelBase.ErrorMessage.ActionType == StatusMessage.Type.Retry) {
				
				HideErrorMessage ();
				HandleErrorButtonRetry ();
			} else if (_viewModelBase.ErrorMessage != null && _viewModelBase.ErrorMessage.ActionType == StatusMessage.Type.None) {
				
				HideErrorMessage ();
			} else {
				HideErrorMessage ();
				Log.Report (new Exception ("Unhandled error action in ViewModel"), Log.Severity.Warning);
			}
		}

		void HandleErrorButtonRetry ()
		{
			if (_viewModelBase != null) {
				if (_viewModelBase.RetryCommand != null) {
					_viewModelBase.RetryCommand.Execute (null);
					// One-shot: after running, the command is cleared, so the next retry falls
					// back to LoadDataCommand unless the view model sets a new one.
					_viewModelBase.RetryCommand = null;
				} else
					_viewModelBase.LoadDataCommand.Execute (null);
			}
		}

		protected void HandleButtonInviteFriends ()
		{
			// Check if Messenger is installed
			if(!AppInviteDialog.CanShow())
				return;

			AnalyticsHelper.Instance.SendView ("Share", "InviteFriends", string.Empty);

			// Set before the dialog opens so the shared OnSuccess routes the result to the invite
			// handler.
			_isInvitingFriends = true;

			var config = (Core.Comm.IConfigApi)Ixsavik.Config.Instance<Core.Comm.IConfigApi> ();

			var content = new AppInviteContent.Builder ()
				.SetApplinkUrl (config.BaseUrl) 
				.SetPreviewImageUrl ("https://static.example/images/logos/app_preview.png") 
				.Build ();

			var dialog = new AppInviteDialog (this);
			// Replaces any manager left by an error-view login button; from here on only the
			// invite dialog's results are forwarded.
			_facebookCallbackManager = CallbackManagerFactory.Create ();
			dialog.RegisterCallback (_facebookCallbackManager, this);
			dialog.Show (content);
		}

		protected void ErrorView_CancelButton_Click (object sender, System.EventArgs e)
		{
			HandleErrorButtonCancel();
		}

		protected virtual void HandleErrorButtonCancel() {
			HideErrorMessage ();
		}

		protected void ErrorView_ContinueButton_Click (object sender, System.EventArgs e)
		{
			// Hides the overlay and asks the view model to create a user, whatever the message
			// was.
			HideErrorMessage ();

			if(_viewModelBase != null) {
				_viewModelBase.CreateUserCommand.Execute (null);
			}
		}

		void ErrorView_LoginButton_Click (object sender, EventArgs e)
		{
			// Marks the view model busy while login runs; the callbacks below clear it.
			_viewModelBase.IsBusy = true;
		}

		#region callbacks

		public void OnCancel ()
		{
			Console.WriteLine ("OnCancel");
			_isInvitingFriends = false;
			_viewModelBase.IsBusy = false;
		}

		public void OnError (FacebookException error)
		{
			Console.WriteLine ("OnError");
			_isInvitingFriends = false;
			if (error != null && error.Message != null) {
				
				IDialogService dialogService = SimpleIoc.Default.GetInstance <IDialogService> ();
				// The dialog is posted to the main-thread dispatcher with a delay of 1000 in
				// TimedInvoke's unit; an error without a message skips it but still clears busy.
				MainThreadHelper.Dispatcher.TimedInvoke (1000, () => {

					dialogService.ShowMessage( error.Message, ElectionStrings.Localize("Error"), ElectionStrings.Localize("Ok"), () => {});
				});
			}
			_viewModelBase.IsBusy = false;
		}

		public void OnSuccess (Java.Lang.Object result)
		{
			Console.WriteLine ("OnSuccess");
			if (_isInvitingFriends) {
				HandleInviteFriendsSuccess ();
			} else {
				HandleLoginSuccess (result);
			}
		}

		void HandleLoginSuccess (Java.Lang.Object result)
		{
			if (_viewModelBase != null) {
				// A result of any other type is ignored and leaves IsBusy unchanged.
				LoginResult resultLogin = result as LoginResult;

				if (resultLogin != null) {

					// All three requested permissions must have just been granted; otherwise the
					// session is logged out and busy is cleared.
					if (!resultLogin.RecentlyGrantedPermissions.Contains ("public_profile") ||
						!resultLogin.RecentlyGrantedPermissions.Contains ("email") ||
						!resultLogin.RecentlyGrantedPermissions.Contains ("user_friends")) {
						
						Log.Console ("FacebookLogin", "Permissions wrong");
						LoginManager.Instance.LogOut ();
						_viewModelBase.IsBusy = false;
						return;
					}

					_viewModelBase.IsBusy = false;
					// The view model authenticates with this token through
					// AuthenticateFacebookCommand.
					_viewModelBase.FacebookToken = resultLogin.AccessToken.Token;
					_viewModelBase.AuthenticateFacebookCommand.Execute (null);
				}
			}
		}

		void HandleInviteFriendsSuccess ()
		{
			// Cleared first so a later login result on this fragment reaches HandleLoginSuccess.
			_isInvitingFriends = false;

			IDialogService dialogService = SimpleIoc.Default.GetInstance <IDialogService> ();
			MainThreadHelper.Dispatcher.TimedInvoke (1000, () => {
				
				dialogService.ShowMessage( ElectionStrings.Localize("BattleFacebookInviteHintText"), ElectionStrings.Localize("BattleFacebookInviteHintTitle"), ElectionStrings.Localize("Ok"), () => {});
			});
		}

		#endregion
	}
}

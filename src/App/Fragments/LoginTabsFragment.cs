using System;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using App.Core;
using GalaSoft.MvvmLight.Messaging;

namespace App.Fragments
{
	/// <summary>
	/// Two tabs, login and registration, over one scrolling frame. It receives what the login and
	/// registration steps announce: the end of the sign-in closes the screen, the registration
	/// steps lock and unlock the tabs, and an error asks for the form to scroll to its top.
	/// </summary>
	public class LoginTabsFragment : Fragment
	{
		private Button _loginTabButton;
		private Button _registrationTabButton;
		private ScrollView _scrollView;

		private LoginFragment _loginFragment;
		private CreateAccountMainFragment _createAccountMainFragment;

		/// <summary>
		/// Both tabs are created once, so switching back and forth keeps what was typed.
		/// </summary>
		public LoginTabsFragment ()
		{
			_loginFragment = new LoginFragment ();
			_createAccountMainFragment = new CreateAccountMainFragment ();
		}

		/// <summary>
		/// showRegistration opens the registration tab first instead of the login tab.
		/// </summary>
		public static LoginTabsFragment NewInstance (bool showRegistration)
		{
			var fragment = new LoginTabsFragment { Arguments = new Bundle () };
			fragment.Arguments.PutBoolean ("showRegistration", showRegistration);
			return fragment;
		}

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			// Registered for the fragment's whole life: a sign-in can end while the screen is
			// paused for the Facebook login.
			Messenger.Default.Register<RegistrationInfo> (this, HandleRegistrationInfo);
			Messenger.Default.Register<TabsInfo> (this, HandleTabsInfo);
			Messenger.Default.Register<ScrollInfo> (this, HandleScrollInfo);
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = inflater.Inflate (Resource.Layout.LoginTabsFragment, container, false);

			_loginTabButton = view.FindViewById<Button> (Resource.Id.loginTabButton);
			_loginTabButton.Text = ElectionStrings.Localize ("LoginButtonLogin");
			_registrationTabButton = view.FindViewById<Button> (Resource.Id.registrationTabButton);
			_registrationTabButton.Text = ElectionStrings.Localize ("RegistrationButtonCreateAccount");
			_scrollView = view.FindViewById<ScrollView> (Resource.Id.loginTabsScrollView);

			ShowTab (Arguments.GetBoolean ("showRegistration"));

			return view;
		}

		public override void OnResume ()
		{
			base.OnResume ();

			_loginTabButton.Click += HandleLoginTabClick;
			_registrationTabButton.Click += HandleRegistrationTabClick;
		}

		public override void OnPause ()
		{
			base.OnPause ();

			_loginTabButton.Click -= HandleLoginTabClick;
			_registrationTabButton.Click -= HandleRegistrationTabClick;
		}

		public override void OnDestroy ()
		{
			base.OnDestroy ();

			Messenger.Default.Unregister (this);
		}

		/// <summary>
		/// Facebook login results for the tabs arrive here first and are handed on to them.
		/// </summary>
		public override void OnActivityResult (int requestCode, int resultCode, Intent data)
		{
			base.OnActivityResult (requestCode, resultCode, data);
			var fragments = ChildFragmentManager.Fragments;
			if (fragments != null) {
				foreach (var fragment in fragments) {
					fragment.OnActivityResult (requestCode, resultCode, data);
				}
			}
		}

		private void ShowTab (bool registration)
		{
			_loginTabButton.Selected = !registration;
			_registrationTabButton.Selected = registration;

			FragmentTransaction transaction = ChildFragmentManager.BeginTransaction ();
			transaction.Replace (Resource.Id.loginTabsContent, registration ? (Fragment)_createAccountMainFragment : _loginFragment);
			transaction.Commit ();
		}

		private void HandleLoginTabClick (object sender, EventArgs e)
		{
			ShowTab (false);
		}

		private void HandleRegistrationTabClick (object sender, EventArgs e)
		{
			ShowTab (true);
		}

		/// <summary>
		/// Signed in or registered: the screen that asked for it comes back. Not registered (a
		/// Facebook sign-in on the login tab with an incomplete profile): the registration tab
		/// shows its missing-information step.
		/// </summary>
		private void HandleRegistrationInfo (RegistrationInfo registrationInfo)
		{
			if (registrationInfo.IsRegistered && Activity != null)
				Activity.Finish ();
			else if (!registrationInfo.IsRegistered) {
				_createAccountMainFragment.MissingInformations = true;
				ShowTab (true);
			}
		}

		private void HandleTabsInfo (TabsInfo tabsInfo)
		{
			_loginTabButton.Enabled = tabsInfo.Enabled;
			_registrationTabButton.Enabled = tabsInfo.Enabled;
		}

		/// <summary>
		/// The error and validation messages sit above the form.
		/// </summary>
		private void HandleScrollInfo (ScrollInfo scrollInfo)
		{
			if (scrollInfo.NeedScroll)
				_scrollView.FullScroll (FocusSearchDirection.Up);
		}
	}
}

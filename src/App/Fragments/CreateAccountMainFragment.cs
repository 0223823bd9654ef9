/*
 * Hosts the account-creation steps as child fragments in one content frame and moves between them
 * on view-model events. All four child fragments are created once in the constructor and reused.
 * Each Display method logs a screen view, in some cases sends a TabsInfo message disabling tabs,
 * and replaces the frame's content. The flow runs from registration, or the missing-details step,
 * to the optional-details step once an account is created. From there it goes to the finished
 * screen, or straight to a registration message when the current user has Facebook enabled. Event
 * handlers are attached in OnResume and detached in OnPause.
 */
using System;
using Android.Views;
using Android.OS;
using Android.Support.V4.App;
using GalaSoft.MvvmLight.Messaging;
using App.Core.ViewModel;
using Android.Content;
using App.Core;

namespace App.Fragments
{
    public class CreateAccountMainFragment : Fragment
    {
        public string Email { get; set; }

        /// <summary>
        /// Set by the login tab after a Facebook sign-in with an incomplete profile: the view then
        /// opens at the missing-details step.
        /// </summary>
        public bool MissingInformations { get; set; }

        /// <summary>
        /// Registration and missing-details use the same fragment type, built for different steps.
        /// </summary>
        private CreateAccountFragment _createAccountFragment;
		private CreateAccountFragment _createAccountMissingInfosFragment;
        private CreateAccountOptionsFragment _createAccountOptionsFragment;
        private CreateAccountFinishedFragment _createAccountFinished;
        
        public CreateAccountMainFragment()
        {
			_createAccountOptionsFragment = new CreateAccountOptionsFragment();
			_createAccountFragment = CreateAccountFragment.NewInstance (CreateAccountViewModel.Step.Registration);
			_createAccountMissingInfosFragment = CreateAccountFragment.NewInstance (CreateAccountViewModel.Step.MissingInformations);
            _createAccountFinished = new CreateAccountFinishedFragment();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The layout only supplies the frame; the first step is chosen from
            // MissingInformations each time the view is created.
            var view = inflater.Inflate(Resource.Layout.CreateAccountMainFragment, container, false);

            if (MissingInformations)
                DisplayCreateAccountMissingInfos ();
            else
                DisplayCreateAccount ();

            return view;
        }

        /// <summary>
        /// Forwards activity results to every child fragment, since results for child requests
        /// arrive here first; the list can be null when no child was ever added, and holds empty
        /// slots where children were replaced.
        /// </summary>
        public override void OnActivityResult (int requestCode, int resultCode, Intent data)
        {
            base.OnActivityResult (requestCode, resultCode, data);
            var fragments = ChildFragmentManager.Fragments;
            if (fragments != null)
            {
                foreach (var fragment in fragments)
                {
                    if (fragment != null)
                    {
                        fragment.OnActivityResult (requestCode, resultCode, data);
                    }
                }
            }
        }

        void DisplayCreateAccount()
        {
            AnalyticsHelper.Instance.SendView ("Login", "Registration", "PartOne");

            FragmentTransaction transaction = ChildFragmentManager.BeginTransaction ();
            // The first step appears without animation, unlike the later steps, which slide in
            // from the right.
            transaction.Replace (Resource.Id.ContentFrame, _createAccountFragment);

            transaction.Commit ();
        }

        void DisplayCreateAccountMissingInfos()
        {
            AnalyticsHelper.Instance.SendView ("Login", "Registration", "PartOne");

			// Tabs are disabled on this step and on the optional-details step; the plain
			// registration step leaves them as they are.
			TabsInfo tabsInfo = new TabsInfo{ Enabled = false };
			Messenger.Default.Send<TabsInfo>(tabsInfo);

			FragmentTransaction transaction = ChildFragmentManager.BeginTransaction ();
			transaction.Replace (Resource.Id.ContentFrame, _createAccountMissingInfosFragment);
			transaction.Commit ();
        }

        void DisplayCreateAccountOptions()
        {
            AnalyticsHelper.Instance.SendView ("Login", "Registration", "PartTwo");

            TabsInfo tabsInfo = new TabsInfo{ Enabled = false };
            Messenger.Default.Send<TabsInfo>(tabsInfo);

            FragmentTransaction transaction = ChildFragmentManager.BeginTransaction ();
            transaction.SetCustomAnimations (Resource.Animation.right_in, Resource.Animation.left_out);
            transaction.Replace (Resource.Id.ContentFrame, _createAccountOptionsFragment);
            transaction.Commit ();
        }

        void DisplayCreateAccountFinished()
        {
            AnalyticsHelper.Instance.SendView ("Login", "Registration", "PartThree");

            // Email is handed over before the transaction, so the finished fragment has it when
            // its view is created.
            _createAccountFinished.Email = Email;

            FragmentTransaction transaction = ChildFragmentManager.BeginTransaction ();
            transaction.SetCustomAnimations (Resource.Animation.right_in, Resource.Animation.left_out);
            transaction.Replace (Resource.Id.ContentFrame, _createAccountFinished);

            transaction.Commit ();
        }

        public override void OnResume ()
        {
            // Subscribes to the children's view models; the registration and the missing-details
            // steps both lead to the same AccountCreated handler. These view models exist from
            // construction, so subscribing here does not depend on the child views being created.
            base.OnResume ();            _createAccountFragment.CreateAccountViewModel.AccountCreated += _createAccountFragment_CreateAccountViewModel_AccountCreated;            _createAccountFragment.CreateAccountViewModel.FacebookLoggedIn += _createAccountFragment_CreateAccountViewModel_FacebookLoggedIn;            _createAccountMissingInfosFragment.CreateAccountViewModel.AccountCreated += _createAccountFragment_CreateAccountViewModel_AccountCreated;            _createAccountOptionsFragment.CreateAccountViewModel.OptionalInfosSaved += _createAccountOptionsFragment_CreateAccountViewModel_OptionalInfosSaved;
        }

        public override void OnPause ()
        {
            // Detaches exactly the handlers attached in OnResume, so repeated resume cycles do not
            // stack subscriptions.
            base.OnPause ();            _createAccountFragment.CreateAccountViewModel.AccountCreated -= _createAccountFragment_CreateAccountViewModel_AccountCreated;            _createAccountFragment.CreateAccountViewModel.FacebookLoggedIn -= _createAccountFragment_CreateAccountViewModel_FacebookLoggedIn;            _createAccountMissingInfosFragment.CreateAccountViewModel.AccountCreated -= _createAccountFragment_CreateAccountViewModel_AccountCreated;            _createAccountOptionsFragment.CreateAccountViewModel.OptionalInfosSaved -= _createAccountOptionsFragment_CreateAccountViewModel_OptionalInfosSaved;
        }

        void _createAccountFragment_CreateAccountViewModel_AccountCreated(object sender, EventArgs e)
        {
            // The entered e-mail is kept so the finished step can show it.
            this.Email = _createAccountFragment.CreateAccountViewModel.AccountCreationInfoViewModel.Email;
            DisplayCreateAccountOptions();
        }

        /// <summary>
        /// A complete Facebook profile ends registration at once; an incomplete one goes to the
        /// missing-details step instead.
        /// </summary>
        private void _createAccountFragment_CreateAccountViewModel_FacebookLoggedIn(object sender, bool profileComplete)        {            if (profileComplete)            {                var registration = new RegistrationInfo{IsRegistered = true};                Messenger.Default.Send<RegistrationInfo>(registration);            }            else            {                DisplayCreateAccountMissingInfos ();            }        }

        void _createAccountOptionsFragment_CreateAccountViewModel_OptionalInfosSaved(object sender, EventArgs e)
        {
            // Facebook-enabled users skip the finished screen and get the registration message
            // directly; all others are shown the finished screen with their e-mail.
            if (App.Core.Model.User.CurrentUser.IsFacebookEnabled)
            {
                var registration = new RegistrationInfo{ IsRegistered = true };
                Messenger.Default.Send<RegistrationInfo>(registration);
            }
            else
            {
                DisplayCreateAccountFinished ();
            }
        }
    }
}

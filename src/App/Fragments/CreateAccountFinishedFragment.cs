/*
 * Shows the closing registration screen, with localized title and texts that include the e-mail
 * from Email, and an OK button that announces completed registration over the default messenger.
 * Email must be set before the view is created, because it is formatted into the text only in
 * OnCreateView.
 */
using System;
using Android.Views;
using Android.OS;
using Android.Support.V4.App;
using Android.Widget;
using App.Views;
using App.Core;
using GalaSoft.MvvmLight.Messaging;

namespace App.Fragments
{
    public class CreateAccountFinishedFragment : Fragment
    {
        public string Email { get; set; }
        
        private BaseTextView _title;
        
        private BaseTextView _text1;
        
        private BaseTextView _text2;
        
        private Button _playButton;

        public CreateAccountFinishedFragment()
        {}

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.FragmentCreateAccountFinished, container, false);

            _title = view.FindViewById<BaseTextView>(Resource.Id.RegistrationFinishTitle);
            _title.Text = ElectionStrings.Localize("RegistrationTitleActivate");
            
            _text1 = view.FindViewById<BaseTextView>(Resource.Id.RegistrationFinishText1);
            // The localized message is a format string whose placeholder receives Email; a null
            // Email formats as empty text.
            _text1.Text = string.Format(ElectionStrings.Localize("RegistrationMessage1Activate"), Email);
            
            _text2 = view.FindViewById<BaseTextView>(Resource.Id.RegistrationFinishText2);
            _text2.Text = ElectionStrings.Localize("RegistrationMessage2Activate");

            _playButton = view.FindViewById<Button>(Resource.Id.RegistrationFinishPlayButton);
            _playButton.Text = ElectionStrings.Localize("Ok");

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // The click handler is attached while the fragment is resumed and removed in OnPause,
            // so a resume cycle never attaches it twice.
            _playButton.Click += HandlePlayButtonClick;
        }

        public override void OnPause()
        {
            base.OnPause();
            _playButton.Click -= HandlePlayButtonClick;
        }

        void HandlePlayButtonClick(object sender, EventArgs e)
        {
            // Listeners for RegistrationInfo receive IsRegistered set to true; this fragment does
            // not navigate by itself.
            var registration = new RegistrationInfo{IsRegistered = true};
            Messenger.Default.Send<RegistrationInfo>(registration);
        }
    }
}

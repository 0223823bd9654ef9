/*
 * Shows the current user's profile overview: username, four captioned value boxes, e-mail and an
 * edit button, with all texts taken from a ProfileViewModel. The base fragment inflates
 * LayoutResource and calls the overrides. OnCreateView looks up the widgets, OnStart sizes the
 * username and e-mail areas from the screen width, and OnResume reloads the profile. Values reach
 * the widgets through UpdateUser, both when the base fills the view and whenever the view model
 * reports a CurrentUser change. The edit button hands off to the view model's editing command.
 */
using System;
using Android.Views;
using Android.OS;
using App.Core.ViewModel;
using App.Views;
using App.Helpers;
using App.Core;

namespace App.Fragments
{
    public class ProfileFragment : BaseFragment
    {
        /// <summary>
        /// Screen size in pixels, read in OnStart.
        /// </summary>
        private int _screenWidth;
        private int _screenHeight;

        private Android.Widget.LinearLayout _usernameContainer;
        private Android.Widget.RelativeLayout _emailContainer;

        private BaseTextView _usernameValue;

        private BaseTextView _ageTitle;
        private BaseTextView _ageValue;

        private BaseTextView _sexTitle;
        private Android.Widget.ImageView _sexImageValue;
        private BaseTextView _sexTextValue;

        private BaseTextView _zipTitle;
        private BaseTextView _zipValue;

        private BaseTextView _cantonTitle;
        private BaseTextView _cantonValue;

        private BaseTextView _emailTitle;
        private BaseTextView _emailValue;

        private BaseButton _editButton;


        public ProfileFragment()
        {
            _viewModelBase = new ProfileViewModel();
			_baseStyles = App.Core.Styles.BaseStyles.GetSchema("green", "blue");
        }

        public ProfileViewModel ProfileViewModel
        {
            get
            {
                return _viewModelBase as ProfileViewModel;
            }
        }

        protected override int LayoutResource
        {
            get { return Resource.Layout.FragmentProfile; }
        }

        /// <summary>
        /// Runs after OnCreateView, so the container fields are already set.
        /// </summary>
        public override void OnStart()
        {
            base.OnStart();
               
            var displaymetrics = Resources.DisplayMetrics;
            _screenWidth = displaymetrics.WidthPixels;
            _screenHeight = displaymetrics.HeightPixels;

            var usernameLayoutParams = _usernameContainer.LayoutParameters;
            // Both containers get a height of half the screen width, e.g. 540 px on a screen 1080
            // px wide.
            usernameLayoutParams.Height = _screenWidth / 2;

            var emailLayoutParams = _emailContainer.LayoutParameters;
            emailLayoutParams.Height = _screenWidth / 2;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            _usernameContainer = view.FindViewById<Android.Widget.LinearLayout>(Resource.Id.UsernameContainer);
            _emailContainer = view.FindViewById<Android.Widget.RelativeLayout>(Resource.Id.EmailContainer);

            _usernameValue = view.FindViewById<BaseTextView>(Resource.Id.Profile_UsernameValue);

            _ageTitle = view.FindViewById<BaseTextView>(Resource.Id.Profile_AgeTitle);
            _ageValue = view.FindViewById<BaseTextView>(Resource.Id.Profile_AgeValue);

            _sexTitle = view.FindViewById<BaseTextView>(Resource.Id.Profile_SexTitle);
            _sexImageValue = view.FindViewById<Android.Widget.ImageView>(Resource.Id.Profile_SexImageValue);
            _sexTextValue = view.FindViewById<BaseTextView>(Resource.Id.Profile_SexTextValue);

            _zipTitle = view.FindViewById<BaseTextView>(Resource.Id.Profile_ZipTitle);
            _zipValue = view.FindViewById<BaseTextView>(Resource.Id.Profile_ZipValue);

            _cantonTitle = view.FindViewById<BaseTextView>(Resource.Id.Profile_CantonTitle);
            _cantonValue = view.FindViewById<BaseTextView>(Resource.Id.Profile_CantonValue);

            _emailTitle = view.FindViewById<BaseTextView>(Resource.Id.Profile_EmailTitle);
            _emailValue = view.FindViewById<BaseTextView>(Resource.Id.Profile_EmailValue);

            _editButton = view.FindViewById<BaseButton>(Resource.Id.Profile_EditButton);
            _editButton.Text = ElectionStrings.Localize("ProfileButtonEdit");

			InitBaseStyles();

            return view;
        }

        public override void RegisterUIEventListeners()
        {
            base.RegisterUIEventListeners();

            _editButton.Click += _editButton_Click;
        }

        public override void UnRegisterUIEventListeners()
        {
            base.UnRegisterUIEventListeners();

            _editButton.Click -= _editButton_Click;
        }

        public override void OnResume()
        {
            base.OnResume();

            AnalyticsHelper.Instance.SendView ("Profile", null, null);

            // The profile is reloaded on every resume, for instance after returning from editing.
            ProfileViewModel.LoadDataCommand.Execute(null);
        }

        private void _editButton_Click(object sender, EventArgs e)
        {
            // Editing is started by the view model; this fragment does not navigate by itself.
            this.ProfileViewModel.ShowProfileEditingCommand.Execute(null);
        }

        protected override void ViewModelToView()
        {
            base.ViewModelToView();

            UpdateUser();
        }

        private void UpdateUser()
        {
            _usernameValue.Text = ProfileViewModel.OverviewUsername;
            _ageTitle.Text = ProfileViewModel.OverviewBoxOneCaption;
            _ageValue.Text = ProfileViewModel.OverviewBoxOneContent;
            _sexTitle.Text = ProfileViewModel.OverviewBoxTwoCaption;
            // Upper- or lower-case M and F show a gender icon, "?" shows the question mark as
            // text, and any other value leaves both views as they were.
            switch (ProfileViewModel.OverviewBoxTwoContent)
            {
                case "M":
                case "m":
                    _sexTextValue.Visibility = ViewStates.Gone;
                    _sexImageValue.Visibility = ViewStates.Visible;
                    _sexImageValue.SetImageResource(Resource.Drawable.iconMaleOutlined);
                    break;
                case "F":
                case "f":
                    _sexTextValue.Visibility = ViewStates.Gone;
                    _sexImageValue.Visibility = ViewStates.Visible;
                    _sexImageValue.SetImageResource(Resource.Drawable.iconFemaleOutlined);
                    break;
                case "?":
                    _sexTextValue.Text = "?";
                    _sexTextValue.Visibility = ViewStates.Visible;
                    _sexImageValue.Visibility = ViewStates.Gone;
                    break;
            }
            _zipTitle.Text = ProfileViewModel.OverviewBoxThreeCaption;
            _zipValue.Text = ProfileViewModel.OverviewBoxThreeContent;
            _cantonTitle.Text = ProfileViewModel.OverviewBoxFourCaption;
            _cantonValue.Text = ProfileViewModel.OverviewBoxFourContent;
            _emailTitle.Text = ProfileViewModel.OverviewEmailCaption;
            _emailValue.Text = ProfileViewModel.OverviewEmail;

            // Only when an e-mail exists is it enlarged to 20 sp and given the bold font from
            // FontCache; otherwise the layout's own styling stays.
            if (ProfileViewModel.HasEmail)
            {
                _emailValue.SetTextSize(Android.Util.ComplexUnitType.Sp, 20);
                _emailValue.SetTypeface(FontCache.GetFont(this.Activity, "fonts/boing_bold.ttf"), Android.Graphics.TypefaceStyle.Normal);
            }
        }

        protected override void HandleViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.HandleViewModelPropertyChanged(sender, e);

            // Refreshes every field when the loaded user changes.
            if (e.PropertyName == "CurrentUser")
            {
                UpdateUser();
            }
        }
    }
}

/*
 * Lets the user enter optional account details (birth year, language and gender) and saves them
 * through a CreateAccountViewModel set to the optional-information step. The base fragment
 * inflates LayoutResource and drives the hooks overridden here. OnCreateView finds and labels the
 * widgets, the Register and UnRegister methods pair up every subscription, and ViewModelToView
 * fills the language spinner and the birth-year validator. Input flows into the view model's
 * AccountCreationInfoViewModel as the user edits. Busy, validation and error changes flow back
 * from the view model to show a progress bar or an error text, or to lock the inputs.
 */
using System;
using Android.Views;
using Android.Widget;
using Android.App;
using App.Core.ViewModel;
using GalaSoft.MvvmLight.Messaging;
using System.ComponentModel;
using App.Core;
using App.Views;
using Android.OS;

namespace App.Fragments
{    
    public class CreateAccountOptionsFragment : BaseFragment
    {
        private LinearLayout _linearLayout;
        private BaseTextView _validationError;
        private BaseTextView _hintOptionsDescription;
        private BaseTextView _birthYearTitle;

        private BaseTextView _genderTitle;

        private BaseTextView _languageTitle;

        private Button _saveButton;

        private Spinner _languageSpinner;

        private Button _maleButton;

        private Button _femaleButton;

        private BaseEditText _birthYearTextField;

        private ProgressBar _progressBar;

        public CreateAccountOptionsFragment()
        {
            // The view model and its step are fixed at construction, so the parent fragment can
            // subscribe to OptionalInfosSaved before this view exists.
            _viewModelBase = new CreateAccountViewModel();
            CreateAccountViewModel.CurrentStep = CreateAccountViewModel.Step.OptionalInformation;
			_baseStyles = App.Core.Styles.BaseStyles.GetSchema("green", "blue");
        }

        /// <summary>
        /// Typed view of the base view model; it is null only if _viewModelBase holds a different
        /// type.
        /// </summary>
        public CreateAccountViewModel CreateAccountViewModel
        {
            get
            {
                return _viewModelBase as CreateAccountViewModel;
            }
        }

        protected override int LayoutResource
		{
			get { return Resource.Layout.FragmentCreateAccountOptions; }
		}

        public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView (inflater, container, savedInstanceState);

            _linearLayout = view.FindViewById<LinearLayout> (Resource.Id.LinearLayout);

            _hintOptionsDescription = view.FindViewById<BaseTextView> (Resource.Id.HintOptionsDescription);
            _hintOptionsDescription.Text = ElectionStrings.Localize("RegistrationHintOptionDescription");
            
            _validationError = view.FindViewById<BaseTextView>(Resource.Id.ValidationError);

            _birthYearTitle = view.FindViewById<BaseTextView>(Resource.Id.FormLabelBirthyear);
            _birthYearTitle.Text = ElectionStrings.Localize("FormLabelBirthyear");
            _birthYearTextField = view.FindViewById<BaseEditText>(Resource.Id.FormBirthyearField);

            _languageTitle = view.FindViewById<BaseTextView>(Resource.Id.FormLabelLanguage);
            _languageTitle.Text = ElectionStrings.Localize("FormLabelLanguage");
            _languageSpinner = view.FindViewById<Spinner>(Resource.Id.FormLanguageField);

            _genderTitle = view.FindViewById<BaseTextView>(Resource.Id.FormLabelGender);
            _genderTitle.Text = ElectionStrings.Localize("FormLabelGender");
            _maleButton = view.FindViewById<Button>(Resource.Id.RegistrationOptionsMaleButton);
            _maleButton.Text = ElectionStrings.Localize("FormLabelGenderMale");
            _femaleButton = view.FindViewById<Button>(Resource.Id.RegistrationOptionsFemaleButton);
            _femaleButton.Text = ElectionStrings.Localize("FormLabelGenderFemale");

            _progressBar = view.FindViewById<ProgressBar>(Resource.Id.ProgressBar);

            _saveButton = view.FindViewById<Button> (Resource.Id.RegistrationOptionsSaveButton);
            _saveButton.Text = ElectionStrings.Localize("RegistrationButtonContinue");

			// Called once every widget has been looked up.
			InitBaseStyles();

            return view;
        }

        public override void RegisterUIEventListeners ()
        {
            base.RegisterUIEventListeners ();
            _birthYearTextField.FocusChange += HandleBirthYearTextChanged;
            _languageSpinner.ItemSelected += HandleLanguageItemSelected;
            _maleButton.Click += _maleButton_Click;
            _femaleButton.Click += _femaleButton_Click;
            _saveButton.Click += HandleSaveButtonClick;

            // Also listens to the nested info view model, to mirror the gender selection on the
            // two buttons.
            CreateAccountViewModel.AccountCreationInfoViewModel.PropertyChanged += AccountInfoViewModelPropertyChanged;
        }
        
        public override void UnRegisterUIEventListeners ()
        {
            base.UnRegisterUIEventListeners ();
            _birthYearTextField.FocusChange -= HandleBirthYearTextChanged;
            _languageSpinner.ItemSelected -= HandleLanguageItemSelected;
            _maleButton.Click -= _maleButton_Click;
            _femaleButton.Click -= _femaleButton_Click;
            _saveButton.Click -= HandleSaveButtonClick;

            CreateAccountViewModel.AccountCreationInfoViewModel.PropertyChanged -= AccountInfoViewModelPropertyChanged;
        }

        protected override void ViewModelToView ()
        {
            base.ViewModelToView ();

            if (CreateAccountViewModel == null)
            {
                return;
            }
            
            // The language code is taken from the current locale each time the view is filled,
            // overwriting any earlier value.
            CreateAccountViewModel.AccountCreationInfoViewModel.LanguageCode = Ixsavik.Language.Locale.Instance.CultureInfo.ToString ();

            //DataBinding Does not work with Arrays of Strings
            _languageSpinner.Adapter = new ArrayAdapter<string> (this.Activity, Resource.Layout.ListItemWhite, CreateAccountViewModel.AccountCreationInfoViewModel.SupportedLanguages);
            // The selection is set after the new adapter, so the index refers to the new items.
            _languageSpinner.SetSelection (CreateAccountViewModel.AccountCreationInfoViewModel.SelectedLanguageIndex);


            // Checking the typed birth year is left to the view model's validator.
            _birthYearTextField.Validator = CreateAccountViewModel.AccountCreationInfoViewModel.BirthyearValidator;
        }

        /// <summary>
        /// Runs on both focus gain and focus loss and copies the field text into BirthYear each
        /// time; the value reaches the view model only through these focus changes.
        /// </summary>
        private void HandleBirthYearTextChanged (object sender, View.FocusChangeEventArgs e)
        {
            if (CreateAccountViewModel != null)
            {
                CreateAccountViewModel.AccountCreationInfoViewModel.BirthYear = _birthYearTextField.Text;
            }
        }

        private void HandleLanguageItemSelected (object sender, AdapterView.ItemSelectedEventArgs e)
        {
            if (CreateAccountViewModel != null)
            {
                // Stores the index into SupportedLanguages, not the language text.
                CreateAccountViewModel.AccountCreationInfoViewModel.SelectedLanguageIndex = e.Position;
            }
        }

        private void _femaleButton_Click (object sender, EventArgs e)
        {
            Keyboard.HideSoftKeyboard (this.Activity);
            // Gender is stored as an index, 0 for female and 1 for male; the button highlight
            // follows through the Gender property change.
            CreateAccountViewModel.AccountCreationInfoViewModel.GenderIndex = 0;
        }

        private void _maleButton_Click (object sender, EventArgs e)
        {
            Keyboard.HideSoftKeyboard (this.Activity);
            CreateAccountViewModel.AccountCreationInfoViewModel.GenderIndex = 1;
        }

        private void HandleSaveButtonClick (object sender, EventArgs e)
        {
            // Clearing focus first fires the birth-year field's focus-change handler, so a year
            // still being typed is written to the view model before saving.
            var currentFocus = Activity.CurrentFocus;
            if(currentFocus != null)
            {
                currentFocus.ClearFocus();
            }

            Keyboard.HideSoftKeyboard (this.Activity);
            
            // The save command is also made the base view model's LoadDataCommand before it runs.
            _viewModelBase.LoadDataCommand = CreateAccountViewModel.SaveOptionInfosCommand;
            CreateAccountViewModel.SaveOptionInfosCommand.Execute (null);
        }
        
        protected override void HandleViewModelPropertyChanged (object sender, PropertyChangedEventArgs e)
        {
            base.HandleViewModelPropertyChanged (sender, e);
            // Property names are matched as strings, so a renamed view-model property would
            // silently stop updating this view.
            if (e.PropertyName == "IsBusy")
            {
                _progressBar.Visibility = CreateAccountViewModel.IsBusy ? ViewStates.Visible : ViewStates.Gone;
            }
            else if (e.PropertyName == "ValidationError")
            {
                UpdateValidationError();
            }             
            else if (e.PropertyName == "ErrorMessage")
            {
                // An error message scrolls the page via ScrollInfo and locks the inputs until the
                // message is cleared back to null.
                if(_viewModelBase.ErrorMessage != null)
                {
                    Messenger.Default.Send<ScrollInfo>(new ScrollInfo {NeedScroll= true});
                    EnableTouch(false);
                }
                else
                {
                    EnableTouch(true);
                }
            }
        }

        private void EnableTouch(bool enabled)
        {
            _saveButton.Enabled = enabled;
            _languageSpinner.Enabled = enabled;
            _maleButton.Enabled = enabled;
            _femaleButton.Enabled = enabled;
            _birthYearTextField.Enabled = enabled;
        }

        private void AccountInfoViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Gender")
            {
                // Any index other than 0 shows male as selected, including values the buttons
                // never set.
                if (CreateAccountViewModel.AccountCreationInfoViewModel.GenderIndex == 0)
                {
                    _maleButton.Selected = false;
                    _femaleButton.Selected = true;
                }
                else
                {
                    _maleButton.Selected = true;
                    _femaleButton.Selected = false;
                }
            }
        }

        private void UpdateValidationError()
        {
            // Null or empty text hides the error row; any other text shows it and asks the
            // container to scroll. The text is copied in both cases.
            if(string.IsNullOrEmpty(CreateAccountViewModel.ValidationError))
            {
                _validationError.Visibility = ViewStates.Gone;
            }
            else
            {
                _validationError.Visibility = ViewStates.Visible;
                Messenger.Default.Send(new ScrollInfo{NeedScroll = true});
            }
            _validationError.Text = CreateAccountViewModel.ValidationError;
        }
    }
}

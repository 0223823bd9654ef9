/*
 * Binds a profile form (country and language spinners, zip and birth year fields, and two gender
 * buttons) to the AccountUpdateInfoViewModel held by ProfileEditingViewModel. Spinner selections
 * and button taps write indices into that view model directly. Text fields copy their text
 * whenever their focus changes. Property changes flow back the other way to set the gender
 * highlight, zip enablement, the progress bar, the validation message and whether inputs accept
 * touch. Saving clears focus so the last typed text is pushed, then runs UpdateAccountCommand.
 * When OptionalInfosSaved fires, the app either restarts through LoadingActivity after a language
 * change or finishes this activity.
 */
using System;
using System.ComponentModel;
using Android.OS;
using Android.Views;
using Android.Widget;
using App.Core;
using App.Core.Styles;
using App.Core.ViewModel;
using App.Views;


namespace App.Fragments
{
	public class ProfileEditingFragment : BaseFragment
	{
		private ScrollView _scrollView;
		private BaseTextView _validationError, _countryTitle, _zipTitle, _birthYearTitle, _genderTitle, _languageTitle;
		private Spinner _languageSpinner, _countrySpinner;
		private BaseEditText _zipTextField;
		private RelativeLayout _zipLayout;
		private Button _maleButton, _femaleButton;
		private BaseEditText _birthYearTextField;
		private Button _saveButton;
		private ProgressBar _progressBar;

		public ProfileEditingFragment ()
		{
			_viewModelBase = new ProfileEditingViewModel ();
			_baseStyles = BaseStyles.GetSchema ("green", "blue");
		}

		public ProfileEditingViewModel ProfileEditingViewModel { get { return _viewModelBase as ProfileEditingViewModel; } }
	
		protected override int LayoutResource {
			get { return Resource.Layout.fragment_profile_editing; }
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView (inflater, container, savedInstanceState);

			_validationError = view.FindViewById<BaseTextView> (Resource.Id.validation_error);
			_scrollView = view.FindViewById<ScrollView> (Resource.Id.scollview);

			_countryTitle = view.FindViewById<BaseTextView> (Resource.Id.country_label);
			_countryTitle.Text = ElectionStrings.Localize ("FormLabelCountry");
			_zipTitle = view.FindViewById<BaseTextView> (Resource.Id.zip_label);
			_zipTitle.Text = ElectionStrings.Localize ("FormLabelZip");
			_zipTextField = view.FindViewById<BaseEditText> (Resource.Id.zip_editText);
			_countrySpinner = view.FindViewById<Spinner> (Resource.Id.country_spinner);

			_birthYearTitle = view.FindViewById<BaseTextView> (Resource.Id.birthyear_label);
			_birthYearTitle.Text = ElectionStrings.Localize ("FormLabelBirthyear");
			_birthYearTextField = view.FindViewById<BaseEditText> (Resource.Id.birthyear_editText);

			_languageTitle = view.FindViewById<BaseTextView> (Resource.Id.language_label);
			_languageTitle.Text = ElectionStrings.Localize ("FormLabelLanguage");
			_languageSpinner = view.FindViewById<Spinner> (Resource.Id.language_spinner);

			_genderTitle = view.FindViewById<BaseTextView> (Resource.Id.gender_label);
			_genderTitle.Text = ElectionStrings.Localize ("FormLabelGender");
			_maleButton = view.FindViewById<Button> (Resource.Id.male_button);
			_maleButton.Text = ElectionStrings.Localize ("FormLabelGenderMale");
			_femaleButton = view.FindViewById<Button> (Resource.Id.female_button);
			_femaleButton.Text = ElectionStrings.Localize ("FormLabelGenderFemale");

			_progressBar = view.FindViewById<ProgressBar> (Resource.Id.progress_bar);

			_saveButton = view.FindViewById<Button> (Resource.Id.save_button);
			_saveButton.Text = ElectionStrings.Localize ("ProfileEditingButtonSave");

			InitBaseStyles ();

			return view;
		}
		
		public override void RegisterUIEventListeners ()
		{
			base.RegisterUIEventListeners ();
			
			// Text fields sync on focus change rather than on every keystroke, so a value reaches
			// the view model only when focus moves into or out of the field.
			_zipTextField.FocusChange += HandleZipTextChanged;

			_countrySpinner.ItemSelected += HandleCountryItemSelected;

			_birthYearTextField.FocusChange += HandleBirthYearTextChanged;

			_languageSpinner.ItemSelected += HandleLanguageItemSelected;

			_maleButton.Click += _maleButton_Click;

			_femaleButton.Click += _femaleButton_Click;

			_saveButton.Click += HandleSaveButtonClick;

			// Each subscription here is removed in UnRegisterUIEventListeners; a handler left
			// attached would keep this fragment referenced from the view model.
			ProfileEditingViewModel.AccountUpdateInfoViewModel.PropertyChanged += AccountInfoViewModelPropertyChanged;

			ProfileEditingViewModel.OptionalInfosSaved += ProfileEditingViewModel_OptionalInfosSaved;
		}


		public override void UnRegisterUIEventListeners ()
		{
			base.UnRegisterUIEventListeners ();
			
			_zipTextField.FocusChange -= HandleZipTextChanged;
			
			_countrySpinner.ItemSelected -= HandleCountryItemSelected;
			
			_birthYearTextField.FocusChange -= HandleBirthYearTextChanged;
			
			_languageSpinner.ItemSelected -= HandleLanguageItemSelected;
			
			_maleButton.Click -= _maleButton_Click;
			
			_femaleButton.Click -= _femaleButton_Click;
			
			_saveButton.Click -= HandleSaveButtonClick;

			ProfileEditingViewModel.AccountUpdateInfoViewModel.PropertyChanged -= AccountInfoViewModelPropertyChanged;

			ProfileEditingViewModel.OptionalInfosSaved -= ProfileEditingViewModel_OptionalInfosSaved;
		}

		public override void OnResume ()
		{
			base.OnResume ();

			AnalyticsHelper.Instance.SendView ("Profile", "Edit");
		}

		protected override void ViewModelToView()
		{
			base.ViewModelToView ();
			
			if (ProfileEditingViewModel == null)
				return;

			// Adapters are rebuilt each time ViewModelToView runs, and SetSelection restores the
			// stored index; the spinner can then raise ItemSelected, which writes the same index
			// back.
			var adapter = new ArrayAdapter<string> (Activity, Resource.Layout.spinner_item_dark, ProfileEditingViewModel.AccountUpdateInfoViewModel.SupportedCountries);

			_countrySpinner.Adapter = adapter;
			_countrySpinner.SetSelection (ProfileEditingViewModel.AccountUpdateInfoViewModel.CountryIndex);


			// Zip enablement is applied before the validator is set; when zip is disabled the
			// field text is also emptied.
			UpdateZipEnabledState ();
			
			_zipTextField.Validator = ProfileEditingViewModel.AccountUpdateInfoViewModel.ZipValidator;

			UpdateGender ();

			_birthYearTextField.Validator = ProfileEditingViewModel.AccountUpdateInfoViewModel.BirthyearValidator;

			// Reuses the adapter variable for the language list; the country spinner keeps its own
			// adapter.
			adapter = new ArrayAdapter<string> (Activity, Resource.Layout.spinner_item_dark, ProfileEditingViewModel.AccountUpdateInfoViewModel.SupportedLanguages);

			_languageSpinner.Adapter = adapter;
			_languageSpinner.SetSelection (ProfileEditingViewModel.AccountUpdateInfoViewModel.SelectedLanguageIndex);

		}

		private void HandleCountryItemSelected (object sender, AdapterView.ItemSelectedEventArgs e)
		{
			if (ProfileEditingViewModel == null)
				return;

			// The spinner position maps straight to CountryIndex, which holds because the adapter
			// is built from SupportedCountries in the same order.
			ProfileEditingViewModel.AccountUpdateInfoViewModel.CountryIndex = e.Position;
		}

		private void HandleBirthYearTextChanged (object sender, View.FocusChangeEventArgs e)
		{
			if (ProfileEditingViewModel != null) {
				// Runs on both gaining and losing focus, so the view model receives the current
				// text either way, including an empty string.
				ProfileEditingViewModel.AccountUpdateInfoViewModel.BirthYear = _birthYearTextField.Text;
			}
		}

		private void HandleLanguageItemSelected (object sender, AdapterView.ItemSelectedEventArgs e)
		{
			if (ProfileEditingViewModel != null)
				ProfileEditingViewModel.AccountUpdateInfoViewModel.SelectedLanguageIndex = e.Position;
		}

		private void _femaleButton_Click (object sender, EventArgs e)
		{
			Keyboard.HideSoftKeyboard (Activity);
			// Index 0 means female and 1 means male, matching UpdateGender; the button highlight
			// is not set here but when the view model reports a "Gender" change.
			ProfileEditingViewModel.AccountUpdateInfoViewModel.GenderIndex = 0;
		}

		private void _maleButton_Click (object sender, EventArgs e)
		{
			Keyboard.HideSoftKeyboard (Activity);
			// Hides the keyboard first so a focused text field does not stay open over the form
			// after a gender tap.
			ProfileEditingViewModel.AccountUpdateInfoViewModel.GenderIndex = 1;
		}

		private void HandleZipTextChanged (object sender, View.FocusChangeEventArgs e)
		{
			if (ProfileEditingViewModel != null) {
				ProfileEditingViewModel.AccountUpdateInfoViewModel.Zip = _zipTextField.Text;
			}
		}

		private void HandleSaveButtonClick (object sender, EventArgs e)
		{
			// Clearing focus raises FocusChange on a focused zip or birth year field, so its
			// latest text is written to the view model before the command runs.
			View currentFocusView = Activity.CurrentFocus;
			if (currentFocusView != null)
				currentFocusView.ClearFocus ();

			Keyboard.HideSoftKeyboard (Activity);
			// Points LoadDataCommand at the update command, so anything that later runs
			// LoadDataCommand repeats the save instead of a load.
			_viewModelBase.LoadDataCommand = ProfileEditingViewModel.UpdateAccountCommand;
			ProfileEditingViewModel.UpdateAccountCommand .Execute (null);
		}


		protected override void HandleViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.HandleViewModelPropertyChanged (sender, e);
			
			if (e.PropertyName == "IsBusy") {
				_progressBar.Visibility = ProfileEditingViewModel.IsBusy ? ViewStates.Visible : ViewStates.Gone;
			}
			else if (e.PropertyName == "ValidationError") {
				UpdateValidationError ();
			}
			else if(e.PropertyName == "ErrorMessage"){
				// While an error message is present, every input is disabled; once the message is
				// cleared to null, they are enabled again.
				if(_viewModelBase.ErrorMessage != null){
					//Disable Touch
					EnableTouch(false);
				}
				else{
					//Enable Touch
					EnableTouch(true);
				}
			}
		}

		private void EnableTouch(bool enabled){
			_languageSpinner.Enabled = enabled;
			_countrySpinner.Enabled = enabled;
			// Zip stays disabled when touch is re-enabled if the view model's ZipEnabled is false.
			_zipTextField.Enabled = enabled && ProfileEditingViewModel.AccountUpdateInfoViewModel.ZipEnabled;
			_maleButton.Enabled = enabled;
			_femaleButton.Enabled = enabled;
			_birthYearTextField.Enabled = enabled;
			_saveButton.Enabled = enabled;
		}

		private void UpdateZipEnabledState()
		{
			_zipTextField.SetEnabled (ProfileEditingViewModel.AccountUpdateInfoViewModel.ZipEnabled);

			if (!ProfileEditingViewModel.AccountUpdateInfoViewModel.ZipEnabled) {
				// Only the visible text is emptied; the view model's Zip changes only on the
				// field's next focus change.
				_zipTextField.Text = string.Empty;
			}
		}

		private void AccountInfoViewModelPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "IsValid") {
			}
			else if (e.PropertyName == "Gender") {
				UpdateGender ();
			}
			else if(e.PropertyName == "ZipEnabled"){
				UpdateZipEnabledState ();
			}
		}

		private void UpdateGender(){
			// Any index other than 0 or 1, such as an unset value, leaves both buttons as they
			// were.
			if (ProfileEditingViewModel.AccountUpdateInfoViewModel.GenderIndex == 0) {
				_maleButton.Selected = false;
				_femaleButton.Selected = true;
			} else if (ProfileEditingViewModel.AccountUpdateInfoViewModel.GenderIndex == 1) {
				_maleButton.Selected = true;
				_femaleButton.Selected = false;
			}
		}

		private void UpdateValidationError(){
			// A null or empty message hides the label; a non-empty one shows it and scrolls the
			// ScrollView back to its top.
			if (string.IsNullOrEmpty (ProfileEditingViewModel.ValidationError)) {
				_validationError.Visibility = ViewStates.Gone;
			} else {
				_validationError.Visibility = ViewStates.Visible;
				_scrollView.FullScroll (FocusSearchDirection.Up);
			}

			_validationError.Text = ProfileEditingViewModel.ValidationError;
		}

		private void ProfileEditingViewModel_OptionalInfosSaved (object sender, EventArgs e)
		{
			// After a language change, LoadingActivity starts with ClearTask and NewTask, which
			// drops the current back stack so screens are rebuilt. The flag is then reset so later
			// saves just close this screen.
			if (AppController.Instance.LanguageHasChanged) {
				var intent = new Android.Content.Intent(Activity,typeof(Activities.LoadingActivity));
				intent.PutExtra("HideAnimation","false");
				intent.AddFlags (Android.Content.ActivityFlags.ClearTask | Android.Content.ActivityFlags.NewTask);
				StartActivity (intent);
				AppController.Instance.LanguageHasChanged = false;

			} else {
				// Without a language change, saving simply closes the editing activity and returns
				// to its parent.
				Activity.Finish ();
			}
		}
	}
}

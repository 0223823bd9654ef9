/*
 * Turns CurrentUser into display strings for a profile summary: four captioned boxes, an email
 * line and a username, each falling back to "?" or a placeholder when data is missing. Boxes three
 * and four switch their content on the country code, showing zip and canton for "CH" and country
 * and language otherwise. ShowProfileEditingCommand navigates to the profile editing page.
 */
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using System;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Views;
using Ixsavik.Language;

namespace App.Core.ViewModel
{
    public class ProfileViewModel : ViewModelBase
    {
        private RelayCommand _showProfileEditingCommand;

        public ProfileViewModel()
        { 
        }

        /* Public API */
        public string OverviewBoxOneCaption 
        {
            get 
            { 
                // Captions are localized and then upper-cased; the box contents are not localized.
                return ElectionStrings.Localize("FormCaptionBirthyear").ToUpper();
            }
        }

        public string OverviewBoxOneContent 
        {
            get 
            { 
                // A null user or a blank birth year shows "?" instead of an empty box.
                if (CurrentUser == null || string.IsNullOrWhiteSpace(CurrentUser.Birthyear))
                {
                    return "?";
                }

                return CurrentUser.Birthyear;
            }
        }

        public string OverviewBoxTwoCaption 
        {
            get 
            { 
                return ElectionStrings.Localize("FormCaptionGender").ToUpper();
            }
        }

        public string OverviewBoxTwoContent 
        {
            get 
            { 
                if (CurrentUser == null || string.IsNullOrWhiteSpace(CurrentUser.Gender))
                {
                    return "?";
                }

                return CurrentUser.Gender;
            }
        }

        public string OverviewBoxThreeCaption 
        {
            get
            {
                // A missing country takes the "CH" captions while the content getter shows "?", so
                // with no country the box reads the FormCaptionZip caption over "?".
                if (CurrentUser == null || string.IsNullOrWhiteSpace(CurrentUser.Country) || CurrentUser.Country == "CH")
                {
                    return ElectionStrings.Localize("FormCaptionZip").ToUpper();
                }

                return ElectionStrings.Localize("FormCaptionCountry").ToUpper();
            }
        }

        public string OverviewBoxThreeContent 
        {
            get 
            {
                if (CurrentUser == null || string.IsNullOrWhiteSpace(CurrentUser.Country))
                {
                    return "?";
                }

                // For "CH" the zip code is shown as stored, with no "?" fallback when it is blank;
                // elsewhere the country code itself is shown.
                if (CurrentUser.Country == "CH")
                {
                    return CurrentUser.Zipcode;
                }

                return CurrentUser.Country;
            }
        }

        public string OverviewBoxFourCaption 
        {
            get 
            {
                if (CurrentUser == null || string.IsNullOrWhiteSpace(CurrentUser.Country) || CurrentUser.Country == "CH")
                {
                    return ElectionStrings.Localize("FormCaptionCanton").ToUpper();
                }

                return ElectionStrings.Localize("FormCaptionLanguage").ToUpper();
            }
        }

        public string OverviewBoxFourContent 
        {
            get
            {
                if (CurrentUser == null || string.IsNullOrWhiteSpace(CurrentUser.Country))
                {
                    return "?";
                }

                if (CurrentUser.Country == "CH")
                {
                    // For example, Country "CH" with Canton "zh" shows "ZH"; a blank canton shows
                    // "?".
                    return string.IsNullOrWhiteSpace(CurrentUser.Canton) ? "?" : CurrentUser.Canton.ToUpper();
                }

                // Outside "CH" the language code is upper-cased.
                return CurrentUser.Language.ToUpper();
            }
        }

        public string OverviewEmailCaption
        {
            get
            {
                return ElectionStrings.Localize("FormLabelEmail").ToUpper();
            }       
        }

        public string OverviewEmail
        {
            get
            {
                if (CurrentUser != null)
                {
                    // Order matters: a stored email wins; without one, a registered user sees the
                    // localized activation message, and everyone else, including a null user, sees
                    // "?".
                    if (!string.IsNullOrWhiteSpace(CurrentUser.Email))
                    {
                        return CurrentUser.Email;
                    }
                    else if (CurrentUser.IsRegistered)
                    {
                        return ElectionStrings.Localize("RegistrationMessage2Activate");
                    }
                }

                return "?";
            }       
        }
            
        public bool HasEmail 
        { 
            get 
            {
                // True only for a loaded user with a non-blank email; unlike OverviewEmail it
                // ignores registration status.
                if (CurrentUser != null)
                {
                    return !string.IsNullOrWhiteSpace(CurrentUser.Email);
                }

                return false;
            }
        }

        public string OverviewUsername 
        { 
            get 
            {
                // Without a user the literal "Unregistered" is shown, not a localized string.
                return CurrentUser != null ? CurrentUser.Username : "Unregistered";
            }
        }

        public RelayCommand ShowProfileEditingCommand
        {
            get
            {
                // Created once on first read, with no can-execute condition, so it is always
                // enabled.
                return _showProfileEditingCommand
                    ?? (_showProfileEditingCommand = new RelayCommand(
                       async () => {
                           await ExecuteShowProfileEditingQuizAsync();
                       }));
            }
        }

        async Task ExecuteShowProfileEditingQuizAsync()
        {
            // The navigation service is resolved from SimpleIoc on each run, so one must be
            // registered before the command fires; the method has no await and completes
            // synchronously.
            var navigationService = SimpleIoc.Default.GetInstance<INavigationService>();
            navigationService.NavigateTo("PageProfileEdit");
        }
        /* Public API */
    }
}

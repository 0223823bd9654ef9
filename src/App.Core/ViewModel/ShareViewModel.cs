/*
 * Holds the text to share, falls back to a localized default message, and notifies bindings when
 * the text changes.
 */
using App.Core.Model;
using GalaSoft.MvvmLight;
using System;

namespace App.Core.ViewModel
{
    public class ShareViewModel : ViewModelBase
    {
        private String _message;

        public ShareViewModel (String message = "")
        {
            // Null, empty or whitespace-only text, including the default argument, falls back to
            // the SocialMessageDefault string.
            if (String.IsNullOrWhiteSpace(message))
                Message = ElectionStrings.Localize("SocialMessageDefault");
            else 
                Message = message;

            IsBusy = false;
            IsReady = true;
        }

        /// <summary>
        /// Sets and gets the Message property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public String Message
        {
            get
            {
                return _message;
            }

            set
            {
                // Setting the same value again raises no PropertyChanged event.
                if (_message != value)
                {
                    _message = value;
                    RaisePropertyChanged(() => Message);
                }
            }
        }
    }
}

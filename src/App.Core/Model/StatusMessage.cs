/*
 * Describes a status prompt: title, text, the main action's type and label, and optional Facebook,
 * cancel and continue buttons, each with its own show flag and label.
 */
using System;

namespace App.Core.Model
{
    public class StatusMessage
    {
        public enum Type
        {
            Retry = 0,
            Login = 1,
            LoginWithNewAccount = 2,
            Profile = 3,
            None = 4,
            Facebook = 5
        }

        /// <summary>
        /// The main action button is shown by default; the other buttons start hidden.
        /// </summary>
        public StatusMessage()
        {
            ShowAction = true;
        }

        public String Title { get; set; }
        public String Text { get; set; }
        public Type ActionType { get; set; }

        public Boolean ShowAction { get; set; }
        public String ActionLabel { get; set; }

        public Boolean ShowFacebook { get; set; }
        public String FacebookLabel { get; set; }

        public Boolean ShowCancel { get; set; }
        public String CancelLabel { get; set; }

        public Boolean ShowContinue { get; set; }
        public String ContinueLabel { get; set; }
    }
}

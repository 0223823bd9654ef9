/*
 * Data model for one answer choice of a question, flagging whether it is correct and whether an
 * opponent picked it, with a null-safe display name.
 */
namespace App.Core.Model {
    public class Option {

        public Option() {
        }

        public int Id {
            get;
            set;
        }

        public string Name {
            get;
            set;
        }

        public bool IsCorrect {
            get;
            set;
        }

		public bool IsOpponentChoice {
			get;
			set;
		}

        /// <summary>
        /// Returns an empty string instead of null, so callers never receive null for the label.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return 
                    Name == null ?
                    string.Empty :
                    Name;
            }
        }

        public override string ToString() {
            return string.Format("Option: Name={0}\n IsCorrect={1}\n", Name,IsCorrect);
        }
    }
}

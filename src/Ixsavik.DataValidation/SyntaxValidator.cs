using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;

namespace Ixsavik.DataValidation
{
	public interface ISyntaxValidator : INotifyPropertyChanged
	{
		string Input { get; }
		bool IsValid { get; set; }
		string[] ViolationsMessages { get; set; }
	}

	/// <summary>
	/// A pattern that the input must match somewhere (it is not anchored unless it says so), and
	/// the message shown when it does not.
	/// </summary>
	public class SyntaxRule
	{
		public SyntaxRule (string pattern, string message)
		{
			Pattern = pattern;
			Message = message;
		}

		public string Pattern { get; private set; }
		public string Message { get; private set; }
	}

	/// <summary>
	/// Setting Input checks it against every rule quietly; Evaluate raises IsValid so that the view
	/// shows the result. With CanBeEmpty, an empty input is valid whatever the rules say.
	/// </summary>
	public class SyntaxValidator : ISyntaxValidator
	{
		readonly List<SyntaxRule> _rules = new List<SyntaxRule> ();
		string _input;
		bool _isValid;

		public event PropertyChangedEventHandler PropertyChanged;

		public bool CanBeEmpty { get; set; }

		public string[] ViolationsMessages { get; set; }

		public string Input {
			get { return _input; }
			set {
				_input = value;
				_isValid = Check ();
			}
		}

		public bool IsValid {
			get { return _isValid; }
			set {
				_isValid = value;
				if (PropertyChanged != null)
					PropertyChanged (this, new PropertyChangedEventArgs ("IsValid"));
			}
		}

		public void AddRule (SyntaxRule rule)
		{
			_rules.Add (rule);
			_isValid = Check ();
		}

		public void Evaluate ()
		{
			IsValid = Check ();
		}

		bool Check ()
		{
			var input = _input ?? string.Empty;
			ViolationsMessages = CanBeEmpty && input.Length == 0
				? new string[0]
				: _rules.Where (rule => !Regex.IsMatch (input, rule.Pattern)).Select (rule => rule.Message).ToArray ();
			return ViolationsMessages.Length == 0;
		}
	}

	/// <summary>
	/// A password needs at least six characters.
	/// </summary>
	public class PasswordValidator : SyntaxValidator
	{
		public PasswordValidator (string message)
		{
			AddRule (new SyntaxRule (".{6,}", message));
		}
	}
}

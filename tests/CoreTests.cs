/*
 * Unit tests for the app core: input validators, language choice and string fallback, preference
 * storage, model helpers, and how API responses map to exceptions. Classes that touch settings or
 * storage call Core.Init from their constructor, so SimpleIoc holds a Context and an
 * IPreferenceStorage before Settings.Instance.Init runs. Tests that change the language or the
 * current culture restore it in finally blocks, and keys written to storage are removed, because
 * those singletons outlive each test.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using Android.Content;
using App.Core;
using App.Core.Comm;
using App.Core.Model;
using GalaSoft.MvvmLight.Ioc;
using Ixsavik.DataValidation;
using Ixsavik.Language;
using Ixsavik.Storage;
using RestSharp;
using Xunit;

// The core keeps its state in singletons (settings, language, user, API client), so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// The start order of AppController.Init: the Context in SimpleIoc, then Settings.
	/// </summary>
	static class Core
	{
		public static void Init ()
		{
			// The IsRegistered checks let every test class constructor call Init again while each
			// service is registered only once. The lock keeps two callers from both passing a
			// check.
			lock (typeof (Core)) {
				if (!SimpleIoc.Default.IsRegistered<Context> ())
					SimpleIoc.Default.Register<Context> (() => new ContextWrapper (null));
				if (!SimpleIoc.Default.IsRegistered<IPreferenceStorage> ())
					SimpleIoc.Default.Register<IPreferenceStorage> (() => new PreferenceStorage ());
				Settings.Instance.Init ();
			}
		}
	}

	public class CoreValidatorTests
	{
		[Fact]
		public void EveryRuleMustMatchSomewhereAndEachBrokenRuleGivesItsMessage ()
		{
			var username = new SyntaxValidator ();
			// The length rule has no anchors, so it matches any run of 3 to 30 characters inside
			// the input. The chars rule is anchored and must cover the whole input.
			username.AddRule (new SyntaxRule (@".{3,30}", "length"));
			username.AddRule (new SyntaxRule (@"^[a-zA-Z0-9._ ]*$", "chars"));
			var raised = new List<string> ();
			username.PropertyChanged += (sender, e) => raised.Add (e.PropertyName);

			// "hans muster" has 11 characters, all letters or a space, so both rules match.
			username.Input = "hans muster";
			Assert.True (username.IsValid);
			username.Input = "h!";
			Assert.False (username.IsValid);
			// "h!" breaks both rules: it is two characters long, and "!" is outside the allowed
			// set. The messages come in the order the rules were added.
			Assert.Equal (new [] { "length", "chars" }, username.ViolationsMessages);
			// Only Evaluate tells the view.
			Assert.Empty (raised);
			username.Evaluate ();
			// Evaluate raises a single event named IsValid, not one event per message.
			Assert.Equal (new [] { "IsValid" }, raised);
		}

		[Fact]
		public void CanBeEmptyAcceptsOnlyTheEmptyInput ()
		{
			var birthyear = new SyntaxValidator { CanBeEmpty = true };
			birthyear.AddRule (new SyntaxRule (@"^(19|20)\d{2}$", "year"));

			// With CanBeEmpty set, the empty input passes even though the year pattern cannot
			// match it. A non-empty input is still checked, so 1899 fails the 19|20 prefix.
			birthyear.Input = string.Empty;
			Assert.True (birthyear.IsValid);
			birthyear.Input = "1899";
			Assert.False (birthyear.IsValid);
			// Once CanBeEmpty is off, the same empty input must match the rule and fails.
			birthyear.CanBeEmpty = false;
			birthyear.Input = string.Empty;
			Assert.False (birthyear.IsValid);
		}

		[Fact]
		public void APasswordNeedsSixCharacters ()
		{
			// The constructor argument is the message reported when the rule breaks: 5 characters
			// produce it, 6 pass.
			var password = new PasswordValidator ("short");
			password.Input = "12345";
			Assert.Equal (new [] { "short" }, password.ViolationsMessages);
			password.Input = "123456";
			Assert.True (password.IsValid);
		}
	}

	public class CoreLanguageTests
	{
		public CoreLanguageTests ()
		{
			Core.Init ();
		}

		// Puts back the language that the other tests run with.
		static void Restore (string language)
		{
			// ConfigureLanguage also saves the choice, so the Language key is removed afterwards
			// to leave later tests with no saved choice.
			Locale.Instance.ConfigureLanguage (language);
			new PreferenceStorage ().Remove ("Language");
		}

		[Fact]
		public void OnlyAnAllowedLanguageIsAppliedAndKeptForTheNextStart ()
		{
			var locale = Locale.Instance;
			var storage = new PreferenceStorage ();
			// This culture name is what Restore puts back in the finally block.
			var before = locale.CultureInfo.Name;
			// Setting de first gives a known starting language. It happens before the handler is
			// attached, so this switch is not counted.
			locale.ConfigureLanguage ("de");
			var changes = 0;
			EventHandler count = (sender, e) => changes++;
			locale.LanguageChanged += count;
			try {
				// es is not an allowed language: the call keeps de and raises no LanguageChanged
				// event.
				locale.ConfigureLanguage ("es");
				Assert.Equal ("de", locale.CultureInfo.Name);
				locale.ConfigureLanguage ("fr");
				Assert.Equal ("fr", locale.CultureInfo.Name);
				Assert.Equal ("fr", storage.GetString ("Language"));
				// Only the switch to fr was counted.
				Assert.Equal (1, changes);
			} finally {
				locale.LanguageChanged -= count;
				Restore (before);
			}
		}

		[Fact]
		public void WithoutAStoredChoiceTheDeviceLanguageIsUsedIfAllowed ()
		{
			var locale = Locale.Instance;
			var before = locale.CultureInfo.Name;
			var culture = CultureInfo.CurrentCulture;
			try {
				// it-CH yields the language name "it", without the region.
				CultureInfo.CurrentCulture = new CultureInfo ("it-CH");
				// RemoveLanguageConfiguration drops the saved choice and falls back to the current
				// culture.
				locale.RemoveLanguageConfiguration ();
				Assert.Equal ("it", locale.CultureInfo.Name);
				Assert.False (new PreferenceStorage ().Exists ("Language"));

				// A device language the app lacks gives the default language.
				CultureInfo.CurrentCulture = new CultureInfo ("ja-JP");
				locale.RemoveLanguageConfiguration ();
				Assert.Equal (locale.DefaultLanguage, locale.CultureInfo.Name);
			} finally {
				CultureInfo.CurrentCulture = culture;
				Restore (before);
			}
		}

		[Fact]
		public void StringsFallBackToGermanThenToTheKey ()
		{
			var locale = Locale.Instance;
			var before = locale.CultureInfo.Name;
			try {
				locale.ConfigureLanguage ("en");
				// ResetInstances is called after each language switch, so Localize does not reuse
				// strings loaded for the previous language.
				ElectionStrings.ResetInstances ();
				Assert.Equal ("True", ElectionStrings.Localize ("QuizTrue"));

				// The French strings are empty, so the default language's text is shown.
				locale.ConfigureLanguage ("fr");
				ElectionStrings.ResetInstances ();
				Assert.Equal ("Richtig", ElectionStrings.Localize ("QuizTrue"));
				// A key missing in every language comes back as the key itself.
				Assert.Equal ("NoSuchKey", ElectionStrings.Localize ("NoSuchKey"));
			} finally {
				Restore (before);
				// The tables are reset again after restoring, so later tests do not start with the
				// French ones.
				ElectionStrings.ResetInstances ();
			}
		}
	}

	public class CoreStorageTests
	{
		public CoreStorageTests ()
		{
			Core.Init ();
		}

		[Fact]
		public void AValueIsReplacedAndAMissingOneReadsAsDefault ()
		{
			var storage = new PreferenceStorage ();
			// Adding under an existing key replaces the value, so reading gives "b".
			storage.AddString ("CoreTestString", "a");
			storage.AddString ("CoreTestString", "b");
			storage.AddInt ("CoreTestInt", 7);
			Assert.Equal ("b", storage.GetString ("CoreTestString"));
			Assert.Equal (7, storage.GetInt ("CoreTestInt"));

			storage.Remove ("CoreTestString");
			storage.Remove ("CoreTestInt");
			Assert.False (storage.Exists ("CoreTestString"));
			// Missing keys read as string.Empty and 0, but GetDateTime on a missing key throws
			// FormatException instead of returning a default.
			Assert.Equal (string.Empty, storage.GetString ("CoreTestString"));
			Assert.Equal (0, storage.GetInt ("CoreTestInt"));
			Assert.Throws<FormatException> (() => storage.GetDateTime ("CoreTestString"));
		}

		[Fact]
		public void TheChallengeTimeIsKeptAndAnUnsetTimeIgnored ()
		{
			var time = new DateTime (2024, 5, 1, 10, 2, 3, 456);
			LocalStorageHelper.AddChallengeUpdateDateTime (time);
			// The default DateTime is ignored and does not overwrite the stored time.
			LocalStorageHelper.AddChallengeUpdateDateTime (new DateTime ());

			// Comparing against the full time shows that the milliseconds survive storage.
			Assert.Equal (time, LocalStorageHelper.GetChallengesUpdateDateTime ());
			// The key is removed so later tests do not see this time.
			new PreferenceStorage ().Remove ("LastChallengeUpdateDateTime");
		}
	}

	public class CoreModelTests
	{
		public CoreModelTests ()
		{
			Core.Init ();
		}

		[Fact]
		public void AUserWithoutABirthyearIsInTheYoungestAgeGroup ()
		{
			// With Birthyear unset, GetAgeGroup gives "-15".
			Assert.Equal ("-15", new User ().GetAgeGroup ());
		}

		[Fact]
		public void ARangeAnswerKeepsTheDecimalsOfTheCorrectValueInGerman ()
		{
			var culture = CultureInfo.CurrentCulture;
			try {
				// Under de the decimal separator is a comma, yet the answer 2.5 must still count
				// as equal to the correct value.
				CultureInfo.CurrentCulture = new CultureInfo ("de");
				var correct = new QuestionRangeAnsweCorrect { Start = 2.5f, End = 2.5f, Value = 2.5f };
				var question = new App.Core.ViewModel.QuestionViewModel (new Question { QuestionType = "range", Range = new QuestionRangeAnswer { Correct = correct } });
				question.SetAnswer (2.5f);
				Assert.True (question.AnswerIsCorrect);
			} finally {
				CultureInfo.CurrentCulture = culture;
			}
		}
	}

	public class CoreResponseTests
	{
		/// <summary>
		/// The defaults describe a completed response whose body is an empty JSON object. Tests
		/// pass only what differs.
		/// </summary>
		static RestResponse Response (int status, string content = "{}", ResponseStatus responseStatus = ResponseStatus.Completed, Exception error = null)
		{
			return new RestResponse {
				StatusCode = (HttpStatusCode)status,
				Content = content,
				ResponseStatus = responseStatus,
				ErrorException = error
			};
		}

		[Fact]
		public void EachFailingStatusBecomesItsException ()
		{
			Assert.Throws<ApiAuthorisationException> (() => ApiResponseAnalyser.Validate (Response (401)));
			Assert.Throws<ApiAuthorisationException> (() => ApiResponseAnalyser.Validate (Response (403)));
			// A 500 becomes an ApiException that the user must be told about.
			Assert.True (Assert.Throws<ApiException> (() => ApiResponseAnalyser.Validate (Response (500))).NeedsUserNotification);
			// Status 0 with ResponseStatus.Error and a WebException is a connection failure. A
			// timeout without an exception is a plain ApiException.
			Assert.Throws<ApiConnectionException> (() => ApiResponseAnalyser.Validate (Response (0, null, ResponseStatus.Error, new WebException ("down"))));
			Assert.Throws<ApiException> (() => ApiResponseAnalyser.Validate (Response (0, null, ResponseStatus.TimedOut)));
			// For a 400 the body decides the exception: a facebook_access_token key means a
			// Facebook refusal, and any other key means a validation error.
			Assert.Throws<ApiFacebookAuthorisationException> (() => ApiResponseAnalyser.Validate (Response (400, "{\"facebook_access_token\":\"invalid\"}")));
			Assert.Throws<ApiValidationException> (() => ApiResponseAnalyser.Validate (Response (400, "{\"detail\":\"invalid\"}")));

			// Any other status passes, a missing object included.
			ApiResponseAnalyser.Validate (Response (200));
			ApiResponseAnalyser.Validate (Response (404));
		}

		[Fact]
		public void A400WithArraysOfMessagesOrNoBodyIsARefusal ()
		{
			// The key decides the exception whether its value is a string or an array of strings.
			Assert.Throws<ApiValidationException> (() => ApiResponseAnalyser.Validate (Response (400, "{\"username\":[\"taken\"]}")));
			Assert.Throws<ApiFacebookAuthorisationException> (() => ApiResponseAnalyser.Validate (Response (400, "{\"facebook_access_token\":[\"invalid\"]}")));
			Assert.Throws<ApiValidationException> (() => ApiResponseAnalyser.Validate (Response (400, "")));
		}

		[Fact]
		public void OAuthAcceptsOnly200And201 ()
		{
			ApiResponseAnalyser.ValidateOAuth (Response (201));
			// ValidateOAuth turns any other status into an ApiOAuthException with Recoverable
			// false. A connection error still becomes an ApiConnectionException.
			var refused = Assert.Throws<ApiOAuthException> (() => ApiResponseAnalyser.ValidateOAuth (Response (400)));
			Assert.False (refused.Recoverable);
			Assert.Throws<ApiConnectionException> (() => ApiResponseAnalyser.ValidateOAuth (Response (0, null, ResponseStatus.Error, new WebException ("down"))));
		}

		[Fact]
		public void AnExpiredEmailAndAnUnfinishedFacebookAccountAreRefused ()
		{
			// An "expired" RegistrationStatus throws, while "confirmed" passes.
			Assert.Throws<EmailInvalidException> (() => ApiResponseAnalyser.ValidateEmailStatus (new User { RegistrationStatus = "expired" }));
			ApiResponseAnalyser.ValidateEmailStatus (new User { RegistrationStatus = "confirmed" });
			// A Facebook-enabled user with a Country but no Zipcode is incomplete; adding the
			// Zipcode lets the check pass.
			Assert.Throws<AccountIncompleteException> (() => ApiResponseAnalyser.ValidateAccountStatus (new User { IsFacebookEnabled = true, Country = "CH" }));
			ApiResponseAnalyser.ValidateAccountStatus (new User { IsFacebookEnabled = true, Country = "CH", Zipcode = "8001" });
		}
	}
}

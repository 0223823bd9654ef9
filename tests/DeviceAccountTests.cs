/*
 * Drives the app with DeviceTests.Start, which takes a server URL, an app data folder and a
 * newline-separated command script. It returns the screen text, and the tests also check the
 * accounts the QuizServer.Server holds. Each test starts its own server and stops it in finally,
 * so a failed assertion does not leave it running. A run gets a new temporary folder unless the
 * test keeps one and passes it again.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The account jobs as a user does them on the device stand-in, against the server stand-in:
	/// registration, login, the profile and the Facebook sign-in.
	/// </summary>
	public class DeviceAccountTests
	{
		// A member with a password, as a finished registration leaves one on the server.
		static QuizServer.Account Member (QuizServer.Server server, string username)
		{
			// Ids start at 1000 plus the current account count, so members added one after another
			// get distinct ids.
			var account = new QuizServer.Account { Id = 1000 + server.Accounts.Count, Username = username, Password = "secret12", Email = username + "@example.org", Country = "CH", Zipcode = "8001", Birthyear = "1980", Language = "de" };
			server.Accounts.Add (account);
			return account;
		}

		static string Run (QuizServer.Server server, params string[] commands)
		{
			// The commands are joined by newlines and end with quit. The new temporary folder
			// makes each run start with empty app data.
			return DeviceTests.Start (server.Url, Directory.CreateTempSubdirectory ("device").FullName, string.Join ("\n", commands.Append ("quit")) + "\n");
		}

		static string[] LogIn (string username, string password)
		{
			// RegisterButton on home opens the login form; the remaining steps fill in username
			// and password and sign in.
			return new [] { "tap RegisterButton", "type input_username_title " + username, "type input_password_title " + password, "tap button_signin" };
		}

		[Fact]
		public async Task RegistrationShowsATakenUsernameOnItsFieldThenMakesAMember ()
		{
			var server = QuizServer.Server.Start (0);
			try {
				Member (server, "anna");
				// The first signup uses the taken username. After the wait it is retyped and
				// signup is repeated, and the options screen then sets birthyear, language item 1
				// and gender before saving.
				var screen = Run (server, "tap RegisterButton", "tap registrationTabButton",
					"type input_email_title bob@example.org", "type input_password_title secret12", "type input_username_title anna", "type input_zip_title 3000",
					"tap button_signup", "wait 2", "type input_username_title bob", "tap button_signup",
					"type FormBirthyearField 1985", "item FormLanguageField 1", "tap RegistrationOptionsFemaleButton", "tap RegistrationOptionsSaveButton",
					"tap RegistrationFinishPlayButton", "tap RegisterButton");

				Assert.Contains ("input_username_title BaseEditText \"anna\" error \"A user with that username already exists.\"", screen);
				var bob = server.Accounts.Single (a => a.Username == "bob");
				Assert.True (bob.IsValidMember);
				// The server ends up holding canton BE for zip 3000, and language item 1 stored as
				// fr.
				Assert.Equal (new [] { "bob@example.org", "CH", "3000", "BE", "1985", "F", "fr" }, new [] { bob.Email, bob.Country, bob.Zipcode, bob.Canton, bob.Birthyear, bob.Gender, bob.Language });
				Assert.Contains ("== ProfileActivity", screen);
				Assert.Contains ("Profile_UsernameValue BaseTextView \"bob\"", screen);
			} finally {
				await server.App.StopAsync ();
			}
		}

		[Fact]
		public async Task AMemberLogsInOnANewDeviceAfterAWrongPassword ()
		{
			var server = QuizServer.Server.Start (0);
			try {
				Member (server, "carla");
				// The wrong password is tried first. After its error the password is retyped and
				// sign-in is tapped again, and RegisterButton then opens the profile.
				var screen = Run (server, LogIn ("carla", "wrong12").Concat (new [] { "wait 2", "type input_password_title secret12", "tap button_signin", "tap RegisterButton" }).ToArray ());

				// Only the screen text before the retyped password is searched, so the validation
				// error must come from the wrong attempt.
				Assert.Contains ("validation_error BaseTextView", screen.Substring (0, screen.IndexOf ("> type input_password_title secret12")));
				Assert.Contains ("== ProfileActivity", screen);
				Assert.Contains ("Profile_UsernameValue BaseTextView \"carla\"", screen);
			} finally {
				await server.App.StopAsync ();
			}
		}

		[Fact]
		public async Task AProfileEditIsSavedAndANewLanguageRestartsTheApp ()
		{
			var server = QuizServer.Server.Start (0);
			try {
				var dora = Member (server, "dora");
				var screen = Run (server, LogIn ("dora", "secret12").Concat (new [] { "tap RegisterButton", "tap Profile_EditButton",
					"type birthyear_editText 1990", "item language_spinner 0", "tap save_button", "tap RegisterButton", "back", "back" }).ToArray ());

				Assert.Equal ("1990", dora.Birthyear);
				Assert.Equal ("en", dora.Language);
				// In English, and with the task cleared: the home screen is the only one left.
				Assert.Contains ("HomeRegisterText BaseTextView \"Profile\"", screen);
				Assert.Contains ("Profile_AgeValue BaseTextView \"1990\"", screen);
				Assert.Contains ("The app has closed.\n", screen);
			} finally {
				await server.App.StopAsync ();
			}
		}

		[Fact]
		public async Task FacebookLinksAMemberFromTheErrorPanelAndThenSignsItInOnAFreshInstall ()
		{
			var server = QuizServer.Server.Start (0);
			try {
				var emil = Member (server, "emil");
				// The folder is kept in a variable so the second run can use the same path again
				// after it is deleted.
				var phone = Directory.CreateTempSubdirectory ("device").FullName;
				var screen = DeviceTests.Start (server.Url, phone, string.Join ("\n", LogIn ("emil", "secret12")) + "\ntap BattleModeButton\nwait 3\ntap battleFacebookButton\ntap error_button_login_facebook\nwait 2\nquit\n");
				Assert.Contains ("error_button_login_facebook LoginButton \"Log in with Facebook\"", screen);
				// From the last tap on the Facebook login button onward, no error title appears.
				Assert.DoesNotContain ("error_title", screen.Substring (screen.LastIndexOf ("> tap error_button_login_facebook")));
				Assert.True (emil.IsFacebookEnabled);
				// The number of tokens issued to this account so far, compared after the second
				// sign-in.
				int tokens = server.Tokens.Values.Count (t => t.Account == emil);

				// The app installed anew: its data is gone, the phone's Facebook user stays.
				Directory.Delete (phone, true);
				// Same path, empty app data: the Facebook sign-in must find the account linked in
				// the first run.
				screen = DeviceTests.Start (server.Url, phone, "tap RegisterButton\ntap facebook_button\ntap RegisterButton\nquit\n");
				Assert.Contains ("Profile_UsernameValue BaseTextView \"emil\"", screen);
				// The higher count shows that the sign-in obtained a new token from the server.
				Assert.True (server.Tokens.Values.Count (t => t.Account == emil) > tokens);
			} finally {
				await server.App.StopAsync ();
			}
		}
	}
}

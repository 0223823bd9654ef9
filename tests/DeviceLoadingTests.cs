using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The loading screen's error panel on the device stand-in: each error of the first load ends
	/// on a screen the user can act on, and from there on home.
	/// </summary>
	public class DeviceLoadingTests
	{
		readonly string data = Directory.CreateTempSubdirectory ("device").FullName;

		string Run (QuizServer.Server server, params string[] commands)
		{
			return DeviceTests.Start (server.Url, data, string.Join ("\n", commands.Append ("quit")) + "\n");
		}

		[Fact]
		public async Task TheConnectionErrorsRetryReachesHomeOnceTheServerAnswers ()
		{
			var server = QuizServer.Server.Start (0);
			var url = server.Url;
			await server.App.StopAsync ();
			try {
				var screen = DeviceTests.Start (url, data, "tap error_button_retry\ntap RegisterButton\nquit\n", "error_button_retry", () => server = QuizServer.Server.Start (new Uri (url).Port));
				Assert.Contains ("error_title BaseTextView \"KEINE VERBINDUNG\"", screen);
				Assert.Contains ("== HomeActivity", screen);
				Assert.Single (server.Accounts);
			} finally {
				await server.App.StopAsync ();
			}
		}

		[Fact]
		public async Task AnAccountTheServerDoesNotKnowMakesANewOneAndReachesHome ()
		{
			var first = QuizServer.Server.Start (0);
			Run (first, "tap RegisterButton");
			await first.App.StopAsync ();
			var server = QuizServer.Server.Start (0);
			try {
				var screen = Run (server, "tap error_button_retry", "back", "tap RegisterButton");
				Assert.Contains ("error_title BaseTextView \"ANMELDUNG UNGÜLTIG\"", screen);
				Assert.Contains ("error_button_continue NormalButton \"Weiter\"", screen);
				Assert.Single (server.Accounts);
				Assert.Contains ("== HomeActivity", screen);
			} finally {
				await server.App.StopAsync ();
			}
		}

		/// <summary>
		/// A new Facebook user on the login tab gets the missing-information step; left there, the
		/// next start shows the incomplete account, whose button leads to the login and the step
		/// again, and once it is filled in, home as a member.
		/// </summary>
		[Fact]
		public async Task FacebookOnTheLoginTabCompletesANewProfileAndReachesHomeAsAMember ()
		{
			var server = QuizServer.Server.Start (0);
			try {
				Assert.Contains ("input_zip_title BaseEditText", Run (server, "tap RegisterButton", "tap facebook_button", "wait 2"));
				var screen = Run (server, "tap error_button_retry", "tap facebook_button", "type input_zip_title 8001", "tap button_signup",
					"tap RegistrationOptionsSaveButton", "tap RegisterButton");
				Assert.Contains ("error_title BaseTextView \"PROFIL UNVOLLSTÄNDIG\"", screen);
				// Back from the login, the loading screen drops the old error while it loads again.
				var reload = screen.Substring (0, screen.IndexOf ("== HomeActivity"));
				Assert.DoesNotContain ("error_title", reload.Substring (reload.LastIndexOf ("== LoadingActivity")));
				Assert.True (server.Accounts.Single ().IsFacebookEnabled && server.Accounts.Single ().IsValidMember);
				Assert.Contains ("== ProfileActivity", screen);
			} finally {
				await server.App.StopAsync ();
			}
		}
	}
}

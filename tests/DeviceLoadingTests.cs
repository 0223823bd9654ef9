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
				Assert.Single (server.Accounts);
				Assert.Contains ("== HomeActivity", screen);
			} finally {
				await server.App.StopAsync ();
			}
		}
	}
}

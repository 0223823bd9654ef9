using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace Tests
{
	public class DevicePushTests
	{
		const string Result = "push {\"alert\":\"Max played your battle\",\"type\":\"result\"}";
		const string Challenge = "push {\"alert\":\"Anna challenges you\",\"type\":\"challenge\"}";

		/// <summary>
		/// A push during a quiz question is held until the level's result screen is in front, then
		/// shown as a dialog whose confirmation opens the battle home; one while a screen is in front
		/// is shown at once and opens the challenges; once the app has closed, a push is notified on
		/// the device with its alert and badge.
		/// </summary>
		[Fact]
		public async Task APushIsShownInTheAppHeldDuringAQuizAndNotifiedOnceTheAppHasClosed ()
		{
			var server = QuizServer.Server.Start (0);
			try {
				var output = DeviceTests.Start (server.Url, Directory.CreateTempSubdirectory ("device").FullName,
					DeviceQuizTests.FirstLevel + Result + "\n" + DeviceQuizTests.Wrong + "tap positive\nwait 1\n" + Challenge + "\ntap positive\nwait 1\n" +
					"back\nback\nback\nback\nback\nback\npush {\"alert\":\"Bea challenges you\",\"badge\":\"2\",\"type\":\"challenge\"}\nquit\n");
				Assert.DoesNotContain ("-- dialog", output.Substring (0, output.IndexOf ("== ResultActivity")));
				Assert.Matches ("^== ResultActivity[^=]*\"Max played your battle\"\\s+positive Button", DeviceQuizTests.ScreenAfter (output, "tap questionButton 0", 1));
				Assert.Matches ("^== BattleHomeActivity \"Duell\"[^=]*\"KONTO NÖTIG\"", DeviceQuizTests.ScreenAfter (output, "tap positive"));
				Assert.Contains ("\"Anna challenges you\"", DeviceQuizTests.ScreenAfter (output, Challenge));
				Assert.StartsWith ("== BattleHomeActivity \"Herausforderungen\"", DeviceQuizTests.ScreenAfter (output, "tap positive", 1));
				Assert.Matches ("The app has closed\\.\\n[^=]*Notification: \"Bea challenges you\" \\(2\\)", output);
				Assert.Single (Regex.Matches (output, "Notification:"));
			} finally {
				await server.App.StopAsync ();
			}
		}
	}
}

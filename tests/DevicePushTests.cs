using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace Tests
{
	public class DevicePushTests
	{
		/// <summary>
		/// A push handed in while the app runs is notified on the device with its alert and badge.
		/// </summary>
		[Fact]
		public async Task APushIsNotifiedOnTheDevice ()
		{
			var server = QuizServer.Server.Start (0);
			try {
				var screen = DeviceTests.Start (server.Url, Directory.CreateTempSubdirectory ("device").FullName,
					"push {\"alert\":\"Anna challenges you\",\"badge\":\"2\",\"type\":\"challenge\"}\nquit\n");
				Assert.Contains ("Notification: \"Anna challenges you\" (2)", screen);
			} finally {
				await server.App.StopAsync ();
			}
		}
	}
}

using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace Tests
{
	public class DeviceTests
	{
		/// <summary>
		/// The app, started twice on the device stand-in (a process of its own) against the
		/// server stand-in: the first start makes a new anonymous account and reaches home, the
		/// second loads the same account; not being a member, it is sent to the login.
		/// </summary>
		[Fact]
		public async Task TheAppStartsOnTheDeviceAndReachesHomeWithItsAccount ()
		{
			var server = QuizServer.Server.Start (0);
			var data = Directory.CreateTempSubdirectory ("device").FullName;
			try {
				for (int start = 0; start < 2; start++) {
					var screen = Start (server.Url, data, "tap RegisterButton\nquit\n");
					Assert.Single (server.Accounts);
					Assert.Contains ("== HomeActivity", screen);
					Assert.Contains ("HomeSoloText BaseTextView \"", screen);
					Assert.Contains ("== LoginActivity", screen);
				}
			} finally {
				await server.App.StopAsync ();
			}
		}

		/// <summary>
		/// Given until, the commands wait until a line of the screen holds it and then has run; after
		/// 30 s without it, the device gets none.
		/// </summary>
		internal static string Start (string serverUrl, string data, string commands, string until = null, Action then = null)
		{
			var info = new ProcessStartInfo ("dotnet", new [] { Path.Combine (AppContext.BaseDirectory, "Device.dll"), data }) {
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
			};
			info.Environment ["QUIZ_SERVER_URL"] = serverUrl;
			using (var device = Process.Start (info)) {
				var shown = new StringBuilder ();
				var seen = Task.Run (() => {
					for (var line = ""; until != null && line != null && !line.Contains (until); shown.AppendLine (line = device.StandardOutput.ReadLine ())) ;
				});
				bool ready = seen.Wait (30000);
				if (ready && then != null)
					then ();
				device.StandardInput.Write (ready ? commands : "");
				device.StandardInput.Close ();
				seen.Wait ();
				var output = device.StandardOutput.ReadToEndAsync ();
				if (!device.WaitForExit (60000))
					device.Kill ();
				return shown + output.Result;
			}
		}
	}
}

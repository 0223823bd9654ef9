using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace Tests
{
	public class DeviceQuizTests
	{
		// Level 1 of the first topic: the choice (any option), yes/no and range questions, then
		// the opinion question that the app puts after them.
		internal const string Wrong = "tap questionButton 0\nwait 3\ntap questionButton 1\nwait 3\ntype questionRangeSeekBar 0\ntap questionRangeSliderConfirmButtonLayout\nwait 3\ntap questionButton 0\nwait 4\n";
		const string Right = "tap questionButton 0\nwait 3\ntap questionButton 0\nwait 3\ntype questionRangeSeekBar 52\ntap questionRangeSliderConfirmButtonLayout\nwait 3\ntap questionButton 0\nwait 4\n";
		internal const string FirstLevel = "tap TopicQuizButton\nitem TopicsGridView 0\nitem gallery 0\nwait 4\n";

		/// <summary>
		/// A level failed, replayed and passed: each round gets its result screen and reaches the
		/// server with its answers and score (none blank), the server counts both into the
		/// achievement, the share intent is handed on, the next level starts, and on the next
		/// start the level list shows the tokens and the next level open.
		/// </summary>
		[Fact]
		public async Task ALevelIsPlayedToItsResultAndItsAchievementReachesTheServer ()
		{
			var server = QuizServer.Server.Start (0);
			var data = Directory.CreateTempSubdirectory ("device").FullName;
			try {
				var output = DeviceTests.Start (server.Url, data, FirstLevel + Wrong + "tap PlaySameQuiz\nwait 4\n" + Right + "tap ShareResult\ntap PlayNextQuiz\nwait 4\nquit\n");
				var failed = ScreenAfter (output, "tap questionButton 0", 1);
				Assert.Contains ("succeedTitle BaseTextView \"Schade!\"", failed);
				Assert.Contains ("PlaySameQuiz", failed);
				var passed = ScreenAfter (output, "tap questionButton 0", 4);
				Assert.Contains ("succeedTitle BaseTextView \"Bravo!\"", passed);
				Assert.Contains ("scoreMultiplierValue BaseTextView \"x2\"", passed);
				var scores = new [] { failed, passed }.Select (screen => Regex.Match (screen, "scoreFinalValue BaseTextView \"(\\d+)\"").Groups [1].Value).ToList ();
				var score = scores [1];
				Assert.Contains ("Handed on to another app: android.intent.action.SEND image/png", output);
				// The shared image is a PNG, as wide as the result on the screen.
				var png = File.ReadAllBytes (Path.Combine (data, "sdcard/Android/data/ch.syvotix.android/score.png"));
				Assert.Equal (new byte [] { 137, 80, 78, 71 }, png.Take (4));
				Assert.Equal (720, System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian (png.AsSpan (16)));
				Assert.Contains ("Politik " + score + " Punkte", output);
				Assert.Contains ("Wie viele Unterschriften braucht eine Volksinitiative?", ScreenAfter (output, "tap PlayNextQuiz"));

				var achievement = Assert.Single (server.Achievements).Value;
				Assert.Equal (11, achievement.Level);
				Assert.Equal (2, achievement.Attempts);
				Assert.True (achievement.Achieved);
				Assert.Equal (score, achievement.Score.ToString ());
				Assert.Equal (scores, server.Attempts.Select (attempt => attempt.Score.ToString ()));
				Assert.All (server.Attempts, attempt => Assert.Equal ((3, 1), (attempt.Answers.Count, attempt.OpinionAnswers.Count)));

				var levels = ScreenAfter (DeviceTests.Start (server.Url, data, "tap TopicQuizButton\nitem TopicsGridView 0\nwait 1\nquit\n"), "item TopicsGridView 0");
				Assert.Matches ("itemTitle BaseTextView \"1\"\\s+itemTokens BaseTextView \"" + achievement.MaxCorrectAnswers + "/3\"", levels);
				Assert.Matches ("itemTitle BaseTextView \"2\"\\s+itemTokens BaseTextView \"- -\"", levels);
			} finally {
				await server.App.StopAsync ();
			}
		}

		/// <summary>
		/// An anonymous user is asked for an account, registers through the app's screens, plays
		/// a level and, from its result, sees its own position in the topic's ranking, which the
		/// canton filter changes; the result's topics button then starts the topics over home.
		/// </summary>
		[Fact]
		public async Task AMemberSeesItsPositionInTheRankingAndTheFilterChangesIt ()
		{
			var server = QuizServer.Server.Start (0);
			var data = Directory.CreateTempSubdirectory ("device").FullName;
			foreach (var other in new [] {
				new QuizServer.Account { Id = 901, Username = "zora", Email = "zora@example.ch", Country = "CH", Zipcode = "8000", Canton = "ZH", Birthyear = "1990" },
				new QuizServer.Account { Id = 902, Username = "max", Email = "max@example.ch", Country = "CH", Zipcode = "3000", Canton = "BE", Birthyear = "1950" } }) {
				server.Accounts.Add (other);
				server.Achievements [(other.Id, 11)] = new QuizServer.Achievement { Level = 11, Score = other.Id == 901 ? 900 : 1, Attempts = 1 };
			}
			try {
				var output = DeviceTests.Start (server.Url, data,
					"tap RankingButton\nitem TopicsListView 0\nwait 1\ntap error_button_retry\ntap registrationTabButton\n" +
					"type input_email_title anna@example.ch\ntype input_password_title geheim123\ntype input_username_title anna\ntype input_zip_title 3000\ntap button_signup\n" +
					"type FormBirthyearField 1990\ntap RegistrationOptionsFemaleButton\ntap RegistrationOptionsSaveButton\ntap RegistrationFinishPlayButton\nwait 1\nback\nback\n" +
					FirstLevel + Right + "tap ShowRanking\nwait 1\ntap filterCantonButton\nwait 1\nback\ntap ShowTopics\nwait 1\nback\nwait 1\nquit\n");
				Assert.Contains ("error_title BaseTextView \"KONTO NÖTIG\"", ScreenAfter (output, "item TopicsListView 0"));
				var member = ScreenAfter (output, "tap RegistrationFinishPlayButton");
				Assert.Contains ("filterCantonButton", member);
				Assert.DoesNotContain ("error_title", member);

				var anna = server.Accounts.Single (a => a.Username == "anna");
				Assert.Equal ("BE", anna.Canton);
				var score = server.Achievements [(anna.Id, 11)].Score;
				Assert.Matches ("Rank BaseTextView \"2\"\\s+Username BaseTextView \"anna\"\\s+Points BaseTextView \"" + score + "\"", ScreenAfter (output, "tap ShowRanking"));
				var canton = ScreenAfter (output, "tap filterCantonButton");
				Assert.Matches ("Rank BaseTextView \"1\"\\s+Username BaseTextView \"anna\"", canton);
				Assert.DoesNotContain ("zora", canton);
				Assert.StartsWith ("== TopicsActivity", ScreenAfter (output, "tap ShowTopics"));
				Assert.StartsWith ("== HomeActivity", ScreenAfter (output, "back", 3));
			} finally {
				await server.App.StopAsync ();
			}
		}

		// The screen in front after the n-th echo of the command and the waits that follow it.
		internal static string ScreenAfter (string output, string command, int n = 0)
		{
			var steps = output.Split ("\n> ");
			int at = Enumerable.Range (0, steps.Length).Where (i => steps [i].Split ('\n') [0] == command).ElementAt (n);
			var screen = steps [at];
			while (at + 1 < steps.Length && steps [at + 1].StartsWith ("wait"))
				screen += steps [++at];
			return screen.Substring (screen.LastIndexOf ("== "));
		}
	}
}

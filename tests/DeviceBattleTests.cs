/*
 * Plays battles through scripted device runs against a QuizServer.Server whose question pool is
 * cut down to true statements. The tests then compare the server's battles and fights with the
 * screen text. Register builds the script that takes a fresh device from home to battle home as a
 * new member, and Answer answers the three questions with one button and ends the script on the
 * result screen. Tests with two players give each player their own device folder and run the
 * scripts one after another against the same server.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Battles on the device stand-in against the server stand-in; each player becomes a member
	/// through the registration screens that battle home opens for a non-member.
	/// </summary>
	public class DeviceBattleTests
	{
		// Battles draw only true statements, so "Richtig" (button 0) always scores and "Falsch" never.
		static QuizServer.Server StartServer ()
		{
			var server = QuizServer.Server.Start (0);
			// The question table is private and is read by reflection through the _questions
			// field. Removing entries from it changes what this server instance hands out.
			var questions = (Dictionary<int, QuizServer.Question>)typeof (QuizServer.Server).GetField ("_questions", BindingFlags.NonPublic | BindingFlags.Instance).GetValue (server);
			// ToList copies the matches first, because removing from a Dictionary while
			// enumerating it would throw.
			foreach (var question in questions.Values.Where (q => q.Boolean == null || !q.Boolean.Correct).ToList ())
				questions.Remove (question.Id);
			return server;
		}

		static string NewDevice ()
		{
			return Directory.CreateTempSubdirectory ("device").FullName;
		}

		// From home to battle home as a new member, once battle home has loaded: its buttons do nothing while it loads.
		static string Register (string username)
		{
			// Battle home leads a non-member into registration through error_button_retry. The
			// trailing wait 3 lets battle home load after the finish screen.
			return "tap BattleModeButton\ntap error_button_retry\ntap registrationTabButton\ntype input_email_title " + username + "@example.org\n"
				+ "type input_password_title secret123\ntype input_username_title " + username + "\ntype input_zip_title 8001\n"
				+ "tap button_signup\nwait 1\ntap RegistrationOptionsSaveButton\ntap RegistrationFinishPlayButton\nwait 3\n";
		}

		// The battle's three questions, each with the same button, then its result and the steps on it.
		static string Answer (int button, string then = "")
		{
			// For example, Answer(0, "tap shareButton\n") gives three "tap questionButton 0"
			// lines, each followed by wait 3, then wait 2, the share tap and quit. Because of the
			// quit, Answer must come last in a script.
			return string.Concat (Enumerable.Repeat ("tap questionButton " + button + "\nwait 3\n", 3)) + "wait 2\n" + then + "quit\n";
		}

		[Fact]
		public async Task ARandomBattleIsPlayedAndItsFightSaved ()
		{
			var server = StartServer ();
			try {
				var device = NewDevice ();
				// The app's folder on external storage is not there yet when the result is shared.
				var screen = DeviceTests.Start (server.Url, device, Register ("anna_m") + "tap battleRandomButton\n" + Answer (0, "tap shareButton\n"),
					"== HomeActivity", () => Directory.Delete (Path.Combine (device, "sdcard/Android/data/ch.syvotix.android"), true));

				var battle = Assert.Single (server.Battles);
				Assert.Equal ("anna_m", battle.Opener.Username);
				// Closer stays null: nobody has joined the random battle yet.
				Assert.Null (battle.Closer);
				// Three taps on button 0 give three correct answers.
				Assert.Equal (3, battle.FightOpener.CorrectAnswers);
				Assert.Contains ("BattleIntroAnimationText BaseTextView", screen);
				Assert.Contains ("toolbarQuestionValue BaseTextView \"3/3\"", screen);
				Assert.Contains ("toolbarCountdownValue BaseTextView", screen);
				Assert.Contains ("toolbarScoreValue BaseTextView \"" + battle.FightOpener.Score + "\"", screen);
				Assert.Contains ("== BattleResultActivity", screen);
				Assert.Contains ("playerScore BaseTextView \"" + battle.FightOpener.Score + "\"", screen);
				Assert.Contains ("waitingText BaseTextView", screen);
				Assert.Contains ("opponentName BaseTextView \"Warten auf einen Gegner\"", screen);
				Assert.Contains ("Handed on to another app: android.intent.action.SEND image/png", screen);
			} finally {
				await server.App.StopAsync ();
			}
		}

		[Fact]
		public async Task AChallengedPlayerPlaysTheChallengeAndSeesTheWinner ()
		{
			var server = StartServer ();
			string anna = NewDevice (), bert = NewDevice ();
			try {
				DeviceTests.Start (server.Url, bert, Register ("bert_b") + "quit\n");
				// More players than one page (10) match the search.
				for (int i = 10; i < 21; i++)
					server.Accounts.Add (new QuizServer.Account { Id = 100 + i, Username = "bert_c" + i, Email = i + "@example.org", Country = "DE" });
				var challenger = DeviceTests.Start (server.Url, anna, Register ("anna_m")
					+ "tap battleSearchButton\ntype editText_searchTextInput bert_c\nenter editText_searchTextInput\nwait 1\n"
					+ "type editText_searchTextInput bert\nenter editText_searchTextInput\nwait 1\ntap normalButton_battle\n" + Answer (0));
				// This device still holds the session from its registration run. It answers with
				// button 1, which never scores, so the challenger's three correct answers win.
				var challenged = DeviceTests.Start (server.Url, bert, "tap ChallengesButton\ntap normalButton_battle\n" + Answer (1));

				var battle = Assert.Single (server.Battles);
				Assert.Equal (new [] { "anna_m", "bert_b" }, new [] { battle.Opener.Username, battle.Closer.Username });
				Assert.True (battle.FightOpener.Won);
				Assert.False (battle.FightCloser.Won);
				Assert.Contains ("textView_searchViewResultText BaseTextView \"SUCHE EINEN SPIELER NACH NAMEN\"", challenger);
				Assert.Contains ("textView_username BaseTextView \"bert_b\"", challenger);
				Assert.Contains ("textView_username BaseTextView \"bert_c20\"", challenger);
				// A search whose first page is as long as the list was at the last search's page request still pages.
				Assert.Contains ("textView_username BaseTextView \"bert_c20\"", DeviceQuizTests.ScreenAfter (challenger, "enter editText_searchTextInput", 1));
				Assert.Contains ("waitingText BaseTextView", challenger);
				Assert.Contains ("textView_username BaseTextView \"anna_m\"", challenged);
				Assert.Contains ("normalButton_battle NormalButton \"Spielen\"", challenged);
				Assert.Contains ("playerTitle BaseTextView \"DU HAST VERLOREN\"", challenged);
				Assert.Contains ("opponentName BaseTextView \"anna_m\"", challenged);
				Assert.Contains ("opponentTitle BaseTextView \"HAT GEWONNEN\"", challenged);
			} finally {
				await server.App.StopAsync ();
			}
		}

		[Fact]
		public async Task TheHistoryListsAFinishedBattleAndOpensItsResult ()
		{
			var server = StartServer ();
			var device = NewDevice ();
			try {
				DeviceTests.Start (server.Url, device, Register ("anna_m") + "quit\n");
				// The first account is anna_m, registered by the run above. The battle reuses the
				// questions of the first level of the first topic.
				var bert = new QuizServer.Account { Id = 100, Username = "bert_b", Email = "bert@example.org", Country = "CH", Zipcode = "8001", FightsWon = 1 };
				server.Accounts.Add (bert);
				server.Battles.Add (new QuizServer.Battle {
					Id = 101, Created = DateTime.UtcNow, Opener = bert, Closer = server.Accounts [0], Questions = server.Data.Topics [0].Levels [0].Questions,
					FightOpener = new QuizServer.Fight { Score = 40, CorrectAnswers = 2, Won = true }, FightCloser = new QuizServer.Fight { Score = 17, CorrectAnswers = 1 }
				});

				// item battleHistoryList 0 opens the only listed battle.
				var screen = DeviceTests.Start (server.Url, device, "tap BattleModeButton\nwait 3\ntap battleHistoryButton\nwait 2\nitem battleHistoryList 0\nwait 2\nquit\n");

				// The subtitle is seen from the closer's side: 17 points lost against 40.
				Assert.Contains ("textView_subtitle BaseTextView \"DU HAST VERLOREN Verloren mit 17 zu 40 Punkten\"", screen);
				Assert.Contains ("== BattleHistoryResultActivity", screen);
				// The closer's one correct answer out of the battle's three questions.
				Assert.Contains ("playerCorrectAnswers BaseTextView \"1/3\"", screen);
				Assert.Contains ("opponentName BaseTextView \"bert_b\"", screen);
				Assert.Contains ("opponentScore BaseTextView \"40\"", screen);
			} finally {
				await server.App.StopAsync ();
			}
		}

		[Fact]
		public async Task FacebookFriendsAreListedAndOneIsChallenged ()
		{
			var server = StartServer ();
			try {
				// Only carla_f has a FacebookToken. emil_n has none and must stay out of the
				// friend list.
				server.Accounts.Add (new QuizServer.Account { Id = 100, Username = "carla_f", FirstName = "Carla", LastName = "Muster", Email = "carla@example.org", Country = "DE", FacebookToken = "fb-carla" });
				server.Accounts.Add (new QuizServer.Account { Id = 101, Username = "emil_n", Email = "emil@example.org", Country = "DE" });

				var screen = DeviceTests.Start (server.Url, NewDevice (), Register ("anna_m")
					+ "tap battleFacebookButton\ntap error_button_login_facebook\ntap normalButton_battle\nwait 2\nquit\n");
				// A second phone is another Facebook user, a friend of the first.
				var second = DeviceTests.Start (server.Url, NewDevice (), Register ("bert_b") + "tap battleFacebookButton\ntap error_button_login_facebook\nwait 2\nquit\n");

				Assert.Contains ("textView_subtitle BaseTextView \"Carla Muster\"", screen);
				Assert.Contains ("normalButton_battle NormalButton \"HERAUSFORDERN\"", screen);
				Assert.DoesNotContain ("emil_n", screen);
				Assert.Contains ("== BattleActivity", screen);
				var battle = Assert.Single (server.Battles);
				Assert.Equal (new [] { "anna_m", "carla_f" }, new [] { battle.Opener.Username, battle.Closer.Username });
				// The second phone's friend list shows anna_m, now linked to Facebook.
				Assert.Contains ("textView_username BaseTextView \"anna_m\"", second);
			} finally {
				await server.App.StopAsync ();
			}
		}
	}
}

/*
 * xUnit tests that run the app's core against a QuizServer.Server on a loopback port, then check
 * both the view models and what the server recorded. ServerFixture is shared by every test of the
 * class through IClassFixture. It sets up the environment, the server, the core, the tables and a
 * navigation service. Navigation ends in Screen, which records each started intent so a test can
 * read the view model passed to a page. The tests drive commands as the UI would, and poll with
 * Until until background work settles. Then they assert on the server's Accounts, Attempts,
 * Battles and tokens. The current user, the database and the environment variables are shared, so
 * each test first creates or registers its own user and counts server attempts before acting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using App.Core;
using App.Core.Comm;
using App.Core.Model;
using App.Core.ViewModel;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using Ixsavik.Language;
using Ixsavik.Storage;
using Ixsavik.Toolkit.Services;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The quiz server stand-in on a free loopback port, and the core joined to it as
	/// AppController.Init joins it, with a fresh data folder.
	/// </summary>
	public class ServerFixture : IDisposable
	{
		public readonly QuizServer.Server Server;
		public readonly Screen Screen = new Screen ();

		public ServerFixture ()
		{
			// HOME is set first, so the core and the tables created below start from a new
			// temporary folder.
			Environment.SetEnvironmentVariable ("HOME", Directory.CreateTempSubdirectory ("quiz").FullName);
			// Port 0 lets the server take any free port; its Url is published before Core.Init,
			// which then connects the core to it.
			Server = QuizServer.Server.Start (0);
			Environment.SetEnvironmentVariable ("QUIZ_SERVER_URL", Server.Url);
			Core.Init ();
			Locale.Instance.Init ();
			// Tables for every model the tests save or load locally.
			SQLiteManager.SyncConnection.CreateTable<User> ();
			SQLiteManager.SyncConnection.CreateTable<LevelAttempt> ();
			SQLiteManager.SyncConnection.CreateTable<Answer> ();
			SQLiteManager.SyncConnection.CreateTable<AnsweredOpinion> ();
			SQLiteManager.SyncConnection.CreateTable<Fight> ();
			// The page type only has to exist: Screen.StartActivity records intents and never
			// launches them.
			var nav = new NavigationService (0, 0);
			foreach (var page in new [] { ViewModelLocator.QuizResultPageKey, ViewModelLocator.BattleMatchPageKey, ViewModelLocator.BattleResultPageKey })
				nav.Configure (page, typeof (Activity));
			// Navigation calls now reach Screen, so pages opened by view models can be inspected.
			NavigationService.CurrentActivity = Screen;
			// The container is process-wide, so the service is registered only if none is
			// registered yet.
			if (!SimpleIoc.Default.IsRegistered<INavigationService> ())
				SimpleIoc.Default.Register<INavigationService> (() => nav);
		}

		public void Dispose ()
		{
			// Blocks until the server has stopped, so its port is released when the fixture ends.
			Server.App.StopAsync ().Wait ();
		}
	}

	/// <summary>
	/// The activity in front: it keeps the pages the view models open.
	/// </summary>
	public class Screen : Activity
	{
		/// <summary>
		/// Intents in start order. Access is locked because view models may navigate on another
		/// thread while a test reads the list.
		/// </summary>
		readonly List<Intent> _started = new List<Intent> ();

		public override void StartActivity (Intent intent)
		{
			lock (_started)
				_started.Add (intent);
		}

		/// <summary>
		/// The view model of the page opened last with one of type T.
		/// </summary>
		public T Shown<T> () where T : class
		{
			// Polls through Until, for at most 30 s. Each pass reads the parameter from every
			// recorded intent and keeps the last non-null one, so the most recent page carrying a
			// T wins.
			T shown = null;
			ServerTests.Until (() => {
				lock (_started)
					return (shown = _started.Select (intent => new NavigationService (0, 0).GetParameter<T> (intent)).LastOrDefault (p => p != null)) != null;
			});
			return shown;
		}
	}

	public class ServerTests : IClassFixture<ServerFixture>
	{
		readonly QuizServer.Server _server;
		readonly Screen _screen;

		public ServerTests (ServerFixture fixture)
		{
			_server = fixture.Server;
			_screen = fixture.Screen;
		}

		/// <summary>
		/// Polls every 20 ms for at most 30 s. The final assert checks the condition once more, so
		/// a timeout fails the test instead of hanging it.
		/// </summary>
		public static void Until (Func<bool> done)
		{
			var end = DateTime.UtcNow.AddSeconds (30);
			while (!done () && DateTime.UtcNow < end)
				Thread.Sleep (20);
			Assert.True (done ());
		}

		/// <summary>
		/// Turns a new anonymous user into a member, which becomes User.CurrentUser. Other tests
		/// log in with this password.
		/// </summary>
		static async Task Register (string username)
		{
			await User.CreateNewUser ();
			await User.UpdateUser (new User { Username = username, Email = username + "@example.org", Password = "secret1", Country = "CH", Zipcode = "8001" });
		}

		/// <summary>
		/// Range questions get their correct value; every other type gets the first option marked
		/// correct.
		/// </summary>
		static void AnswerRight (QuestionViewModel question)
		{
			if (question.Model.QuestionTypeHelper == QuestionTypeEnum.RANGE)
				question.SetAnswer (question.Model.Range.Correct.Value);
			else
				question.SetAnswer (question.Model.Options.First (o => o.IsCorrect));
		}

		// The first question answered right, then the screen goes to the background and back within
		// the two seconds before the next question: nothing is scored again and no question skipped.
		// The quiz or battle is left paused.
		static void PauseAndResumeWhileTheNextQuestionWaits (dynamic quiz)
		{
			// quiz is dynamic, so level and battle view models, which share these member names,
			// both fit.
			quiz.StartQuiz ();
			AnswerRight (quiz.CurrentQuestion);
			quiz.NextQuestion ();
			// Score after one right answer, kept to prove the resume adds nothing.
			int score = quiz.Score;

			quiz.PauseQuiz ();
			quiz.ResumeQuiz ();
			// Three seconds outlasts the two-second wait, so any pending advance or scoring would
			// have happened by now.
			Thread.Sleep (3000);
			Assert.Equal (score, quiz.Score);
			// Index 1 is the second question: the pending advance ran exactly once.
			Assert.Equal (1, quiz.CurrentQuestionIndex);
			// Left paused so no timer moves the quiz on while the caller continues.
			quiz.PauseQuiz ();
		}

		// Answers each question right, as a player would tap it, until the quiz or battle ends.
		static void Play (dynamic quiz)
		{
			quiz.StartQuiz ();
			while (!quiz.IsFinished) {
				QuestionViewModel question = quiz.CurrentQuestion;
				AnswerRight (question);
				quiz.NextQuestion ();
				// NextQuestion may advance later, so the loop waits for a new question or the end
				// before answering again.
				Until (() => quiz.IsFinished || quiz.CurrentQuestion != question);
			}
		}

		/// <summary>
		/// Runs the load command and returns once IsBusy is false, with the levels filled.
		/// </summary>
		static TopicViewModel LoadTopic (Topic topic)
		{
			var topicViewModel = new TopicViewModel (topic);
			topicViewModel.LoadDataCommand.Execute (null);
			Until (() => !topicViewModel.IsBusy);
			return topicViewModel;
		}

		[Fact]
		public async Task ANewAnonymousUserGetsAnAccountOnTheServer ()
		{
			var user = await User.CreateNewUser ();

			// Single also proves that the server holds exactly one account with that name.
			var account = _server.Accounts.Single (a => a.Username == user.Username);
			Assert.NotNull (account.Password);
			Assert.False (user.IsRegistered);
			// The new username is also kept in preferences under "UserName".
			Assert.Equal (user.Username, new PreferenceStorage ().GetString ("UserName"));
			Assert.Equal (user.Username, (await Api.Instance.GetUser (user.Username)).Username);
		}

		[Fact]
		public async Task LoginTakesTheRightPasswordAndRefusesAWrongOne ()
		{
			await Register ("carla_login");
			// A fresh anonymous user, so the login starts from a non-member.
			await User.CreateNewUser ();
			var login = new LoginViewModel ();
			string failure = null;
			bool succeeded = false;
			login.LoginFail += (sender, message) => failure = message;
			login.LoginSucceed += (sender, e) => succeeded = true;

			login.Username = "carla_login";
			login.Password = "wrong12";
			login.LoginCommand.Execute (null);
			Until (() => failure != null);
			Assert.Equal (ElectionStrings.Localize ("LoginErrorDefault"), failure);

			login.Password = "secret1";
			login.LoginCommand.Execute (null);
			Until (() => succeeded);
			Assert.Equal ("carla_login", User.CurrentUser.Username);
		}

		[Fact]
		public async Task APasswordChangedAloneKeepsTheMemberSignedIn ()
		{
			await Register ("hugo_password");

			// Only the password is set on the update.
			await User.UpdateUser (new User { Password = "secret2" });

			Assert.Equal ("secret2", _server.Accounts.Single (a => a.Username == "hugo_password").Password);
			// The same session still reaches the server after the change.
			Assert.Equal ("hugo_password", (await Api.Instance.GetUser ("hugo_password")).Username);
		}

		[Fact]
		public async Task LoadingTheAppAgainCountsEachStartedBattleOnce ()
		{
			await Register ("ida_opponent");
			await Register ("ida_challenger");
			var battle = await Api.Instance.CreateBattleChallenge ("ida_opponent");
			// Saving a fight on the challenge makes the battle a started one.
			await Api.Instance.SaveFight (new Fight { battle = battle.Id });
			var app = new AppViewModel ();

			// As the loading screen, which loads on each resume.
			for (int load = 0; load < 2; load++) {
				// IsReady is reset so that Until waits for this load, not the previous one.
				app.IsReady = false;
				app.LoadDataCommand.Execute (null);
				Until (() => app.IsReady);
			}
			// Two loads, yet the battle is counted once.
			Assert.Equal (1, app.CurrentChallengedCount);
		}

		[Fact]
		public async Task RegistrationShowsTheServersFieldErrorThenMakesAMember ()
		{
			// The name is taken first, so the first registration attempt collides with it.
			await Register ("dora_taken");
			await User.CreateNewUser ();
			var registration = new CreateAccountViewModel ();
			bool created = false;
			registration.AccountCreated += (sender, e) => created = true;
			var info = registration.AccountCreationInfoViewModel;
			info.Username = "dora_taken";
			info.Email = "dora@example.org";
			info.Password = "secret1";
			info.CountryCode = "CH";
			info.Zip = "8001";

			registration.CreateAccountCommand.Execute (null);
			Until (() => !registration.IsBusy);
			Assert.False (info.UserNameValidator.IsValid);
			// The server's field error ends up on the username validator word for word.
			Assert.Equal (new [] { "A user with that username already exists." }, info.UserNameValidator.ViolationsMessages);
			Assert.Equal (ElectionStrings.Localize ("RegistrationError"), registration.ValidationError);

			info.Username = "dora_new";
			registration.CreateAccountCommand.Execute (null);
			Until (() => created);
			Assert.True (User.CurrentUser.IsValidMember);
			// The canton comes back set although only a zip code was entered.
			Assert.Equal ("ZH", User.CurrentUser.Canton);
		}

		[Fact]
		public async Task TopicsAndATopicsLevelsLoad ()
		{
			await User.CreateNewUser ();
			var topics = new TopicsViewModel ();
			topics.LoadDataCommand.Execute (null);
			Until (() => !topics.IsBusy);
			// Topics arrive in the server's order.
			Assert.Equal (new [] { "Politik", "Geografie", "Geschichte" }, topics.Topics.Select (t => t.Model.Name));

			var topic = LoadTopic (topics.Topics [0].Model);
			// Before any attempt only the first level can be played.
			Assert.Equal (new [] { true, false }, topic.Levels.Select (level => level.State.CanPlay));
			Assert.Equal (new [] { "multiple", "boolean", "range" }, topic.Levels [0].Model.Questions.Select (q => q.QuestionType));
		}

		[Fact]
		public async Task AFinishedLevelRaisesItsAchievementAndTheRanking ()
		{
			await Register ("emil_quiz");
			var topic = (await Topic.FetchAll ()) [0];
			var level = LoadTopic (topic).Levels [0];
			// Counted before playing, because other tests add attempts to the same server.
			int attempts = _server.Attempts.Count;

			Play (level);
			Until (() => _server.Attempts.Count > attempts);

			var states = LoadTopic (topic).Levels.Select (l => l.State).ToList ();
			// The first level has one attempt; the second, now playable, has none.
			Assert.Equal (new [] { 1, 0 }, states.Select (s => s.Attempts));
			Assert.True (states [0].Achieved);
			Assert.Equal (level.Attempt.score, states [0].Score);
			Assert.True (states [1].CanPlay);
			var ranking = new RankingViewModel (topic);
			ranking.LoadDataCommand.Execute (null);
			Until (() => !ranking.IsBusy);
			Assert.Equal (level.Attempt.score, ranking.TopRanks.Single (rank => rank.IsCurrentUser).Model.Score);
		}

		[Fact]
		public async Task ALevelLeftBeforeItsEndPostsItsQuestions ()
		{
			await User.CreateNewUser ();
			var level = LoadTopic ((await Topic.FetchAll ()) [0]).Levels [0];
			int attempts = _server.Attempts.Count;

			// As the quiz screen's Up arrow leaves it: its OnDestroy resets the quiz.
			level.StartQuiz ();
			level.ResetQuiz ();

			// The server received the attempt and the local copy was deleted after sending.
			Until (() => _server.Attempts.Count > attempts && LevelAttempt.LoadLevelAttempts ().Count == 0);
			// All three questions are posted, although none was answered.
			Assert.Equal (3, _server.Attempts.Last ().Answers.Count);
		}

		[Fact]
		public async Task APauseWhileTheNextQuestionWaitsScoresNothingAgainAndSkipsNoQuestion ()
		{
			await User.CreateNewUser ();
			var level = LoadTopic ((await Topic.FetchAll ()) [0]).Levels [0];
			int attempts = _server.Attempts.Count;
			PauseAndResumeWhileTheNextQuestionWaits (level);

			level.ResetQuiz ();
			Until (() => _server.Attempts.Count > attempts && LevelAttempt.LoadLevelAttempts ().Count == 0);
		}

		[Fact]
		public async Task AReplayedLevelKeepsNoAnswerOfTheRoundBefore ()
		{
			await User.CreateNewUser ();
			var level = LoadTopic ((await Topic.FetchAll ()) [0]).Levels [0];
			int attempts = _server.Attempts.Count;
			Play (level);
			Until (() => _server.Attempts.Count > attempts && LevelAttempt.LoadLevelAttempts ().Count == 0);

			// As the result page's replay: the quiz screen's OnDestroy resets the quiz, the next
			// screen starts it again; the first question runs out unanswered.
			level.ResetQuiz ();
			level.StartQuiz ();
			// The first question is skipped unanswered, so a score of 0 shows no answer of the
			// previous round was kept.
			level.NextQuestion ();
			Assert.Equal (0, level.Score);

			level.PauseQuiz ();
			level.ResetQuiz ();
			// A second attempt, for the replayed round.
			Until (() => _server.Attempts.Count > attempts + 1 && LevelAttempt.LoadLevelAttempts ().Count == 0);
		}

		[Fact]
		public async Task ARefusedAttemptIsDeletedAndTheNextOneIsSent ()
		{
			await User.CreateNewUser ();
			// The first saved attempt names a level the server refuses; the second one is
			// accepted.
			await new LevelAttempt { level = 999 }.Save ();
			await new LevelAttempt { level = 11, score = 7 }.Save ();
			int attempts = _server.Attempts.Count;

			await LevelAttempt.SyncToServer ();

			// Only the accepted attempt reached the server.
			Assert.Equal (7, _server.Attempts.Skip (attempts).Single ().Score);
			// Both are gone locally: the refused one deleted, the sent one removed.
			Assert.Empty (LevelAttempt.LoadLevelAttempts ());
		}

		[Fact]
		public async Task AChallengeIsPlayedAndItsFightReachesTheBattle ()
		{
			await Register ("fritz_opponent");
			await Register ("gina_challenger");
			var search = new BattleSearchViewModel ();
			// Part of a name is enough to find the player.
			search.SetSearchText ("fritz_opp");
			search.SearchBattlePlayerCommand.Execute (null);
			Until (() => !search.IsBusy);
			var opponent = search.BattlePlayers.Single ();
			Assert.True (opponent.DisplayChallengeButton);

			// The target username is set before the command runs.
			opponent.NavigateToNewChallengeUser = opponent.Username;
			opponent.NavigateToBattleNewChallengeCommand.Execute (null);
			// Waits until the battle page has been opened with its view model.
			var battle = _screen.Shown<BattleViewModel> ();
			Play (battle);
			var result = _screen.Shown<BattleResultViewModel> ();

			Assert.Equal (battle.Model.Id, result.Model.Id);
			// The opponent has not played yet, so the result waits.
			Assert.Equal (BattleResultViewModel.BattleResult.Waiting, result.PlayerBattleResult);
			var fight = _server.Battles.Single (b => b.Id == battle.Model.Id).FightOpener;
			// Every answer was right, so the correct count equals the battle's question count.
			Assert.Equal (battle.Model.n_questions, fight.CorrectAnswers);
			Assert.Equal (battle.Score, fight.Score);
		}

		[Fact]
		public async Task ABattlePausedWhileTheNextQuestionWaitsScoresNothingAgainAndSkipsNoQuestion ()
		{
			await Register ("lena_opponent");
			await Register ("lena_challenger");
			// Built straight from a new challenge, without any navigation.
			var battle = new BattleViewModel (await Api.Instance.CreateBattleChallenge ("lena_opponent"));
			PauseAndResumeWhileTheNextQuestionWaits (battle);
		}

		[Fact]
		public async Task ASearchChangedWhileRunningListsOnlyTheNewQuerysPlayers ()
		{
			await Register ("jana_found");
			await Register ("karl_found");
			await Register ("mia_searching");
			var search = new BattleSearchViewModel ();

			// As a second search sent before the first one's answer.
			search.SetSearchText ("jana_f");
			search.SearchBattlePlayerCommand.Execute (null);
			search.SetSearchText ("karl_f");
			search.SearchBattlePlayerCommand.Execute (null);
			// Waits for a non-empty list and no running search, so the later answer has landed.
			Until (() => search.BattlePlayers.Count > 0 && !search.IsBusy);
			Assert.Equal (new [] { "karl_found" }, search.BattlePlayers.Select (p => p.Username));
		}

		[Fact]
		public async Task AnExpiredTokenIsRefreshedAndAnUnknownOneAsksForANewAccount ()
		{
			await User.CreateNewUser ();
			// Every token expires now; the fetch below still succeeds only through a refresh.
			foreach (var token in _server.Tokens.Values)
				token.Expires = DateTime.UtcNow;
			Assert.Equal (3, (await Topic.FetchAll ()).Count);

			// As after a restart of the server, which forgets every token.
			_server.Tokens.Clear ();
			_server.RefreshTokens.Clear ();
			var topics = new TopicsViewModel ();
			topics.LoadDataCommand.Execute (null);
			Until (() => !topics.IsBusy);
			// The view model shows the localized authorisation title in upper case.
			Assert.Equal (ElectionStrings.Localize ("StatusMessageAuthorisationTitle").ToUpper (), topics.ErrorMessage.Title);
		}

		// A second client of the app's API, made while the setting points elsewhere.
		class ApiElsewhere : Api
		{
		}

		[Fact]
		public async Task NoServerAnsweringIsAConnectionError ()
		{
			// Binding port 0 yields a free port; stopping the listener leaves nothing answering
			// there.
			var listener = new TcpListener (IPAddress.Loopback, 0);
			listener.Start ();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop ();
			var url = Environment.GetEnvironmentVariable ("QUIZ_SERVER_URL");
			Environment.SetEnvironmentVariable ("QUIZ_SERVER_URL", "http://127.0.0.1:" + port + "/");
			try {
				// A new client is built while the setting points at the closed port; Api.Instance
				// keeps the fixture's server.
				await Assert.ThrowsAsync<ApiConnectionException> (() => new ApiElsewhere ().GetTopics ());
			} finally {
				// Restored in any case, since later tests use the same process environment.
				Environment.SetEnvironmentVariable ("QUIZ_SERVER_URL", url);
			}
		}
	}
}

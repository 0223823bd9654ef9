// Stands in for the quiz server: accounts, OAuth tokens, topics, achievements, rankings and battles in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace QuizServer
{
	public class Server
	{
		// The client credentials and the success bound of the app's Settings.
		public const string ClientId = "YOUR_CLIENT_ID", ClientSecret = "YOUR_CLIENT_SECRET";
		const int SuccessBound = 55, TopCount = 10, Neighbours = 2, BattleQuestions = 3;
		static readonly string[] Languages = { "de", "fr", "it", "en", "rm" };

		public WebApplication App { get; private set; }
		public Seed Data { get; private set; }
		public List<Account> Accounts = new List<Account>();
		public Dictionary<string, Token> Tokens = new Dictionary<string, Token>();
		public Dictionary<string, Account> RefreshTokens = new Dictionary<string, Account>();
		public Dictionary<(int User, int Level), Achievement> Achievements = new Dictionary<(int, int), Achievement>();
		public List<Attempt> Attempts = new List<Attempt>();
		public List<Battle> Battles = new List<Battle>();
		Dictionary<int, Question> _questions;
		readonly SemaphoreSlim _gate = new SemaphoreSlim(1);
		int _lastId;

		public string Url { get { return App.Urls.First() + "/"; } }

		/// <summary>Builds the server, binds it to 127.0.0.1:port (0 takes a free port) and starts it.</summary>
		public static Server Start(int port)
		{
			var server = new Server();
			var json = new JsonSerializerOptions { PropertyNamingPolicy = JsonNamingPolicy.SnakeCaseLower, PropertyNameCaseInsensitive = true, DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull };
			using (var seed = typeof(Server).Assembly.GetManifestResourceStream("seed.json"))
				server.Data = JsonSerializer.Deserialize<Seed>(seed, json);
			server._questions = server.Data.Topics.SelectMany(t => t.Levels).SelectMany(l => l.Questions).ToDictionary(q => q.Id);

			var builder = WebApplication.CreateBuilder();
			builder.Logging.SetMinimumLevel(LogLevel.Warning);
			builder.WebHost.UseUrls("http://127.0.0.1:" + port);
			builder.Services.ConfigureHttpJsonOptions(o => {
				o.SerializerOptions.PropertyNamingPolicy = json.PropertyNamingPolicy;
				o.SerializerOptions.DefaultIgnoreCondition = json.DefaultIgnoreCondition;
			});
			server.App = builder.Build();
			server.Map(server.App);
			server.App.Start();
			return server;
		}

		static IResult J(object data, int status = 200)
		{
			return Results.Json(data, statusCode: status);
		}

		static IResult Detail(string text, int status)
		{
			return J(new { detail = text }, status);
		}

		// Field errors as the app's ApiValidationException reads them: each value a JSON array in a string.
		static string Messages(string message)
		{
			return JsonSerializer.Serialize(new[] { message });
		}

		static Account Me(HttpContext ctx)
		{
			return ctx.Items["me"] as Account;
		}

		void Map(WebApplication app)
		{
			app.UseExceptionHandler(e => e.Run(ctx => Detail("Server error.", 500).ExecuteAsync(ctx)));
			app.UseStatusCodePages(ctx => Detail(ReasonPhrases.GetReasonPhrase(ctx.HttpContext.Response.StatusCode), ctx.HttpContext.Response.StatusCode).ExecuteAsync(ctx.HttpContext));
			// One request at a time; api/v1 needs a valid bearer, except for a new account and its first password.
			app.Use(async (ctx, next) => {
				await _gate.WaitAsync();
				try
				{
					if (ctx.Request.Path.StartsWithSegments("/api/v1"))
					{
						string auth = ctx.Request.Headers.Authorization;
						Token token = null;
						if (auth != null && auth.StartsWith("Bearer ") && Tokens.TryGetValue(auth.Substring(7), out token) && token.Expires > DateTime.UtcNow)
							ctx.Items["me"] = token.Account;
						bool open = ctx.Request.Method == "POST" && ctx.Request.Path.Value.TrimEnd('/') == "/api/v1/accounts"
							|| ctx.Request.Method == "PUT" && auth != null && !auth.StartsWith("Bearer ");
						if (Me(ctx) == null && !open)
						{
							// RFC 6750 has a 401 for a missing or bad bearer token carry a
							// WWW-Authenticate header; this reply sends none.
							await Detail("Authentication credentials were not provided or have expired.", 401).ExecuteAsync(ctx);
							return;
						}
					}
					await next();
				}
				finally
				{
					_gate.Release();
				}
			});

			app.MapPost("/o/token", async (HttpContext ctx) => {
				if (ctx.Request.Headers.Authorization != "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(ClientId + ":" + ClientSecret)))
					return J(new { error = "invalid_client" }, 401);
				var form = ctx.Request.HasFormContentType ? await ctx.Request.ReadFormAsync() : FormCollection.Empty;
				Account account = null;
				string renewal = null;
				if (form["grant_type"] == "password")
					account = Accounts.Find(a => a.Username == form["username"] && a.Password != null && a.Password == form["password"]);
				else if (form["grant_type"] == "refresh_token")
					RefreshTokens.TryGetValue(renewal = form["refresh_token"].ToString(), out account);
				else
					return J(new { error = "unsupported_grant_type" }, 400);
				return account == null ? J(new { error = "invalid_grant", error_description = "Invalid credentials given." }, 400) : Issue(account, renewal);
			});

			app.MapGet("/o/convert-token", (HttpContext ctx) => {
				string auth = ctx.Request.Headers.Authorization;
				var account = auth != null && auth.StartsWith("Bearer facebook ") ? Accounts.Find(a => a.FacebookToken == auth.Substring(16)) : null;
				return account == null ? J(new { error = "invalid_grant", error_description = "No account has linked this Facebook token." }, 400) : Issue(account, null);
			});

			app.MapPost("/api/v1/accounts", () => {
				string name;
				do name = "player_" + Guid.NewGuid().ToString("N").Substring(0, 6); while (Accounts.Exists(a => a.Username == name));
				var account = new Account { Id = ++_lastId, Username = name };
				Accounts.Add(account);
				return J(account, 201);
			});

			app.MapPut("/api/v1/accounts/{username}", async (HttpContext ctx, string username) => {
				var me = Me(ctx);
				var form = ctx.Request.HasFormContentType ? await ctx.Request.ReadFormAsync() : FormCollection.Empty;
				if (me == null)
				{
					// The first password of an anonymous account, sent with its bare username.
					var account = Accounts.Find(a => a.Username == username && a.Password == null);
					if (account == null || ctx.Request.Headers.Authorization != username || string.IsNullOrEmpty(form["password"]))
						return Detail("This account already has a password.", 401);
					account.Password = form["password"];
					if (Languages.Contains((string)form["language"])) account.Language = form["language"];
					return J(account);
				}
				if (me.Username != username)
					return Detail("You do not have permission to perform this action.", 403);

				var errors = new Dictionary<string, string>();
				Action<string, string, bool> check = (field, message, valid) => {
					if (form.ContainsKey(field) && !valid && !errors.ContainsKey(field)) errors[field] = Messages(message);
				};
				string country = form.ContainsKey("country") ? form["country"] : me.Country;
				check("username", "Enter a valid username.", Regex.IsMatch(form["username"].ToString(), "^[a-zA-Z0-9._ ]{3,30}$"));
				check("username", "A user with that username already exists.", !Accounts.Exists(a => a != me && a.Username == form["username"]));
				check("email", "Enter a valid email address.", Regex.IsMatch(form["email"].ToString(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$"));
				check("password", "This password is too short.", form["password"].ToString().Length >= 6);
				check("country", "Enter a valid country code.", Regex.IsMatch(form["country"].ToString(), "^[A-Z]{2}$"));
				check("zipcode", "Enter a valid zip code.", country != "CH" || Regex.IsMatch(form["zipcode"].ToString(), @"^(\d{4})?$"));
				check("birthyear", "Enter a valid year.", Regex.IsMatch(form["birthyear"].ToString(), @"^(19|20)\d\d$"));
				check("gender", "Select a valid choice.", form["gender"] == "F" || form["gender"] == "M");
				check("language", "Select a valid choice.", Languages.Contains(form["language"].ToString()));
				check("facebook_access_token", "Invalid Facebook token.", form["facebook_access_token"] != "");
				if (errors.Count > 0)
					return J(errors, 400);

				string fb = form["facebook_access_token"];
				var owner = fb == null ? null : Accounts.Find(a => a.FacebookToken == fb);
				if (owner != null && owner != me)
					return J(owner);
				if (fb != null) me.FacebookToken = fb;
				// The e-mail of the Facebook profile, which Facebook would give: here one made from the token.
				if (fb != null && me.Email == null) me.Email = fb + "@example.org";
				if (form.ContainsKey("username")) me.Username = form["username"];
				if (form.ContainsKey("email")) me.Email = form["email"];
				if (form.ContainsKey("password")) me.Password = form["password"];
				if (form.ContainsKey("first_name")) me.FirstName = form["first_name"];
				if (form.ContainsKey("last_name")) me.LastName = form["last_name"];
				if (form.ContainsKey("country")) me.Country = form["country"];
				if (form.ContainsKey("zipcode")) me.Zipcode = form["zipcode"] == "" ? null : (string)form["zipcode"];
				if (form.ContainsKey("birthyear")) me.Birthyear = form["birthyear"];
				if (form.ContainsKey("gender")) me.Gender = form["gender"];
				if (form.ContainsKey("language")) me.Language = form["language"];
				int zip;
				me.Canton = me.Country == "CH" && int.TryParse(me.Zipcode, out zip) ? Data.Cantons.LastOrDefault(c => c.Key <= zip).Value : null;
				return J(me);
			});

			app.MapGet("/api/v1/accounts/{username}", (HttpContext ctx, string username) =>
				Me(ctx).Username == username ? J(Me(ctx)) : Detail("You do not have permission to perform this action.", 403));

			app.MapGet("/api/v1/accounts", (HttpContext ctx) => {
				var me = Me(ctx);
				var query = ctx.Request.Query;
				string search = ((string)query["search"] ?? "").ToLowerInvariant();
				var players = query["facebook_friends"] == "1"
					? Accounts.Where(a => me.FacebookToken != null && a.FacebookToken != null)
					: Accounts.Where(a => a.IsValidMember && (a.Username.ToLowerInvariant().Contains(search) || a.Displayname.ToLowerInvariant().Contains(search)));
				players = players.Where(a => a != me).OrderBy(a => a.Username);
				int offset, limit;
				if (int.TryParse(query["offset"], out offset)) players = players.Skip(offset);
				if (int.TryParse(query["limit"], out limit)) players = players.Take(limit);
				return J(players.Select(a => Player(a, me)).ToList());
			});

			app.MapGet("/api/v1/topics", () =>
				J(Data.Topics.Select(t => new { t.Id, t.Name, t.Description, t.Scheme, t.Image, t.IsNew }).ToList()));

			app.MapGet("/api/v1/topics/{id:int}", (int id) => {
				var topic = Data.Topics.Find(t => t.Id == id);
				return topic == null ? Detail("Not found.", 404) : J(topic);
			});

			app.MapGet("/api/v1/opinion_questions", () => J(Data.OpinionQuestions));

			app.MapGet("/api/v1/level_achievements/{topicId:int}", (HttpContext ctx, int topicId) => {
				var levels = Data.Topics.Where(t => t.Id == topicId).SelectMany(t => t.Levels);
				return J(levels.Where(l => Achievements.ContainsKey((Me(ctx).Id, l.Id))).Select(l => Achievements[(Me(ctx).Id, l.Id)]).ToList());
			});

			app.MapPost("/api/v1/level_attempts", (HttpContext ctx, Attempt attempt) => {
				var level = Data.Topics.SelectMany(t => t.Levels).FirstOrDefault(l => l.Id == attempt.Level);
				if (level == null)
					return J(new { level = "Unknown level." }, 400);
				attempt.Id = ++_lastId;
				attempt.User = Me(ctx);
				int correct = (attempt.Answers ?? new List<Answer>()).Count(Judge);
				int total = level.Questions.Count(q => q.QuestionType != "opinion");
				Achievement achievement;
				if (!Achievements.TryGetValue((attempt.User.Id, level.Id), out achievement))
					Achievements[(attempt.User.Id, level.Id)] = achievement = new Achievement { Level = level.Id };
				achievement.Attempts++;
				achievement.Score = Math.Max(achievement.Score, attempt.Score);
				achievement.Achieved |= total > 0 && (int)((float)correct / total * 100) >= SuccessBound;
				achievement.MaxCorrectAnswers = Math.Max(achievement.MaxCorrectAnswers, correct);
				Attempts.Add(attempt);
				return J(attempt, 201);
			});

			app.MapGet("/api/v1/rankings/{topicId:int}", (HttpContext ctx, int topicId) => {
				var me = Me(ctx);
				var topic = Data.Topics.Find(t => t.Id == topicId);
				if (topic == null)
					return Detail("Not found.", 404);
				var levels = topic.Levels.Select(l => l.Id).ToList();
				var ranked = Accounts
					.Where(a => a.IsValidMember && levels.Any(l => Achievements.ContainsKey((a.Id, l))) && Matches(a, me, ctx.Request.Query))
					.Select(a => new { Account = a, Score = (double)levels.Sum(l => Achievements.ContainsKey((a.Id, l)) ? Achievements[(a.Id, l)].Score : 0) })
					.OrderByDescending(r => r.Score).ThenBy(r => r.Account.Username)
					.Select((r, i) => new { Position = i + 1, r.Score, User = new { r.Account.Id, r.Account.Username, r.Account.Displayname } })
					.ToList();
				int mine = ranked.FindIndex(r => r.User.Id == me.Id);
				return J(new {
					Top = ranked.Take(TopCount),
					Above = mine < 0 ? ranked.Take(0) : ranked.Skip(Math.Max(0, mine - Neighbours)).Take(Math.Min(mine, Neighbours)),
					User = mine < 0 ? null : ranked[mine],
					Below = mine < 0 ? ranked.Take(0) : ranked.Skip(mine + 1).Take(Neighbours)
				});
			});

			app.MapGet("/api/v1/battles", (HttpContext ctx) => {
				var me = Me(ctx);
				var mine = Battles.Where(b => b.Opener == me || b.Closer == me);
				var list = ctx.Request.Query["history"] == "1"
					? mine.Where(b => b.Finished)
					: mine.Where(b => !b.Finished && (b.Opener == me || b.FightOpener != null));
				return J(list.Select(b => View(b, me)).ToList());
			});

			app.MapGet("/api/v1/battles/{id:int}", (HttpContext ctx, int id) => {
				var me = Me(ctx);
				string name = ctx.Request.Query["opponent_username"];
				Battle battle;
				if (id != 0)
				{
					battle = Battles.Find(b => b.Id == id && (b.Opener == me || b.Closer == me));
					return battle == null ? Detail("Not found.", 404) : J(View(battle, me));
				}
				if (string.IsNullOrEmpty(name))
				{
					// A random battle: join one that waits for a closer, or open one.
					battle = Battles.Find(b => b.Closer == null && b.Opener != me && b.FightOpener != null);
					if (battle != null) battle.Closer = me;
					return J(View(battle ?? NewBattle(me, null), me));
				}
				var other = Accounts.Find(a => a.Username == name);
				if (other == null || other == me)
					return J(new { opponent_username = "Unknown opponent." }, 400);
				battle = Battles.Find(b => !b.Finished && (b.Opener == me && b.Closer == other || b.Opener == other && b.Closer == me));
				return J(View(battle ?? NewBattle(me, other), me));
			});

			app.MapPost("/api/v1/fights", (HttpContext ctx, Fight fight) => {
				var me = Me(ctx);
				var battle = Battles.Find(b => b.Id == fight.Battle && (b.Opener == me || b.Closer == me));
				// Duplicates, forfeits and fights of unknown battles are all accepted; only a first fight counts.
				if (battle == null || (battle.Opener == me ? battle.FightOpener : battle.FightCloser) != null)
					return J(fight, 201);
				fight.Id = ++_lastId;
				fight.Datetime = DateTime.UtcNow;
				fight.Answers = fight.Answers ?? new List<Answer>();
				fight.CorrectAnswers = fight.Answers.Count(Judge);
				fight.Score = fight.Answers.Where(a => a.Correct).Sum(a => a.Score);
				fight.Time = fight.Answers.Sum(a => a.DelayMs);
				if (battle.Opener == me) battle.FightOpener = fight; else battle.FightCloser = fight;
				if (battle.Finished && battle.FightOpener.Score != battle.FightCloser.Score)
				{
					bool openerWon = battle.FightOpener.Score > battle.FightCloser.Score;
					battle.FightOpener.Won = openerWon;
					battle.FightCloser.Won = !openerWon;
					(openerWon ? battle.Opener : battle.Closer).FightsWon++;
					(openerWon ? battle.Closer : battle.Opener).FightsLost++;
				}
				return J(fight, 201);
			});
		}

		IResult Issue(Account account, string renewal)
		{
			var token = new Token { Account = account, Access = "at-" + Guid.NewGuid().ToString("N"), Expires = DateTime.UtcNow.AddHours(10) };
			Tokens[token.Access] = token;
			if (renewal == null) RefreshTokens[renewal = "rt-" + Guid.NewGuid().ToString("N")] = account;
			// RFC 6749 asks for Cache-Control: no-store on any reply that holds tokens; this one
			// sets no such header.
			return J(new { access_token = token.Access, token_type = "Bearer", expires_in = 36000, refresh_token = renewal, scope = "read write" });
		}

		bool Judge(Answer answer)
		{
			Question q;
			answer.Correct = _questions.TryGetValue(answer.Question, out q) && (
				q.QuestionType == "boolean" ? answer.AnswerBoolean == q.Boolean.Correct :
				q.QuestionType == "range" ? answer.AnswerRange >= q.Range.Correct.Start && answer.AnswerRange <= q.Range.Correct.End :
				q.Options.Exists(o => o.Id == answer.AnswerMultiple && o.IsCorrect));
			return answer.Correct;
		}

		// The ranking filters that the app's RankingViewModel sends.
		static bool Matches(Account a, Account me, IQueryCollection query)
		{
			return query.All(p =>
				p.Key == "age" ? AgeGroup(a.Birthyear) == p.Value :
				p.Key == "gender" ? a.Gender == p.Value :
				p.Key == "language" ? a.Language == p.Value :
				p.Key == "municipality_zipcode" ? a.Zipcode == p.Value :
				p.Key == "canton" ? a.Canton == p.Value :
				p.Key == "is_abroad" ? a.Country != "CH" :
				p.Key == "facebook_friends" ? a == me || me.FacebookToken != null && a.FacebookToken != null :
				true);
		}

		// The app's age groups: -15, 16-25, ..., 76-85, 86-.
		static string AgeGroup(string birthyear)
		{
			int year;
			if (!int.TryParse(birthyear, out year)) return null;
			int age = DateTime.Now.Year - year, low = (age - 16) / 10 * 10 + 16;
			return age <= 15 ? "-15" : age > 85 ? "86-" : low + "-" + (low + 9);
		}

		Battle NewBattle(Account opener, Account closer)
		{
			var battle = new Battle {
				Id = ++_lastId, Created = DateTime.UtcNow, Opener = opener, Closer = closer,
				Questions = _questions.Values.OrderBy(q => Random.Shared.Next()).Take(BattleQuestions).ToList()
			};
			Battles.Add(battle);
			return battle;
		}

		object View(Battle b, Account me)
		{
			return new {
				b.Id, b.Created, Status = b.Finished ? "finished" : "open", NQuestions = b.Questions.Count, b.Questions,
				OpponentOpener = Player(b.Opener, me), OpponentCloser = Player(b.Closer, me), b.FightOpener, b.FightCloser
			};
		}

		// A player as the caller sees it: whether the caller may challenge, must wait, or may play battle_id.
		object Player(Account p, Account me)
		{
			if (p == null) return null;
			var waiting = Battles.Find(b => b.Opener == me && b.Closer == p && b.FightCloser == null);
			var ready = Battles.Find(b => b.Opener == p && b.Closer == me && b.FightOpener != null && b.FightCloser == null);
			return new {
				p.Id, p.Username, p.Displayname, p.FirstName, p.LastName, p.FightsWon, p.FightsLost,
				BattleAction = p == me ? null : waiting != null ? "forbidden" : ready != null ? "existing" : "new",
				BattleId = p == me ? 0 : (waiting ?? ready)?.Id ?? 0
			};
		}
	}

	public class Account
	{
		public int Id { get; set; }
		public string Username { get; set; }
		public string Email { get; set; }
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string Country { get; set; }
		public string Zipcode { get; set; }
		public string Canton { get; set; }
		public string Language { get; set; }
		public string Gender { get; set; }
		public string Birthyear { get; set; }
		[JsonIgnore] public string Password { get; set; }
		[JsonIgnore] public string FacebookToken { get; set; }
		[JsonIgnore] public int FightsWon { get; set; }
		[JsonIgnore] public int FightsLost { get; set; }
		public bool IsRegistered { get { return Email != null || FacebookToken != null; } }
		public bool IsFacebookEnabled { get { return FacebookToken != null; } }
		public string RegistrationStatus { get { return IsRegistered ? "registered" : null; } }
		public string HashedUser { get { return Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(Encoding.UTF8.GetBytes("user-" + Id))).ToLowerInvariant(); } }
		[JsonIgnore] public bool IsValidMember { get { return IsRegistered && Country != null && (Country != "CH" || Zipcode != null); } }
		[JsonIgnore] public string Displayname { get { string name = (FirstName + " " + LastName).Trim(); return name == "" ? Username : name; } }
	}

	public class Token
	{
		public Account Account { get; set; }
		public string Access { get; set; }
		public DateTime Expires { get; set; }
	}

	public class Seed
	{
		public List<Topic> Topics { get; set; }
		public List<Question> OpinionQuestions { get; set; }
		// Swiss zip codes from which each canton's range starts.
		public SortedDictionary<int, string> Cantons { get; set; }
	}

	public class Topic
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public string Scheme { get; set; }
		public string Image { get; set; }
		public bool IsNew { get; set; }
		public List<Level> Levels { get; set; }
	}

	public class Level
	{
		public int Id { get; set; }
		public DateTime PubDate { get; set; }
		public string Name { get; set; }
		public List<Question> Questions { get; set; }
	}

	public class Question
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public string QuestionType { get; set; }
		public string Image { get; set; }
		public DateTime? StopDate { get; set; }
		public List<Option> Options { get; set; }
		public BooleanAnswer Boolean { get; set; }
		public RangeAnswer Range { get; set; }
	}

	public class Option
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public bool IsCorrect { get; set; }
	}

	public class BooleanAnswer
	{
		public bool Correct { get; set; }
	}

	public class RangeAnswer
	{
		public float Start { get; set; }
		public float End { get; set; }
		public RangeAnswer Correct { get; set; }
		public float Value { get; set; }
	}

	public class Achievement
	{
		public int Level { get; set; }
		public int Score { get; set; }
		public int Attempts { get; set; }
		public bool Achieved { get; set; }
		public int MaxCorrectAnswers { get; set; }
	}

	public class Answer
	{
		public int Question { get; set; }
		public int Score { get; set; }
		public int DelayMs { get; set; }
		public bool Correct { get; set; }
		public int? AnswerMultiple { get; set; }
		public bool? AnswerBoolean { get; set; }
		public float? AnswerRange { get; set; }
		public int? AnswerOpinion { get; set; }
	}

	public class Attempt
	{
		public int Id { get; set; }
		public int Level { get; set; }
		public int Score { get; set; }
		[JsonIgnore] public Account User { get; set; }
		public List<Answer> Answers { get; set; }
		public List<Answer> OpinionAnswers { get; set; }
	}

	public class Fight
	{
		public int Id { get; set; }
		public int Battle { get; set; }
		public DateTime Datetime { get; set; }
		public int Score { get; set; }
		public int CorrectAnswers { get; set; }
		public int Time { get; set; }
		public bool Won { get; set; }
		public List<Answer> Answers { get; set; }
		public List<Answer> OpinionAnswers { get; set; }
	}

	public class Battle
	{
		public int Id { get; set; }
		public DateTime Created { get; set; }
		public Account Opener { get; set; }
		public Account Closer { get; set; }
		public List<Question> Questions { get; set; }
		public Fight FightOpener { get; set; }
		public Fight FightCloser { get; set; }
		public bool Finished { get { return FightOpener != null && FightCloser != null; } }
	}
}

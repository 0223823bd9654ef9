/*
 * Wraps a REST backend in one lazily created shared instance: the constructor reads the base URL
 * and API path from configuration, creates the client and installs an ApiAuthenticator. Authorize,
 * AuthorizeFacebook, GeneratePassword and UpdateUser give credentials to that authenticator, and
 * the request methods send them through it. Each endpoint method builds a JSON request with
 * CreateRequest, sets the HTTP method and parameters, awaits ExecuteAsync, logs the raw content,
 * checks it with ApiResponseAnalyser and returns the deserialized Data. Every exception raised
 * inside those try blocks is rethrown as whatever ApiException.Factory builds. GeneratePassword
 * differs: it builds its own request, runs synchronously and throws ApiAuthorisationException on
 * any status other than 200.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using App.Core.Debug;
using App.Core.Model;
using Ixsavik;
using Ixsavik.Comm;
using Ixsavik.Language;
using RestSharp;

namespace App.Core.Comm
{
    public class Api : RestBase
    {
        /// <summary>
        /// Holds the shared instance, which the Instance getter creates on first read.
        /// </summary>
        private static Api _instance;

        /// <summary>
        /// Protected, so instances come from Instance or a subclass. The client URL joins BaseUrl
        /// and ApiUri with plain concatenation, so any slash between them must already be in the
        /// configured values. The authenticator is set only after the client exists.
        /// </summary>
        protected Api()
        {
        	var config = (IConfigApi)Config.Instance<IConfigApi>();

			CreateClient(config.BaseUrl + config.ApiUri);
			Authenticator = new ApiAuthenticator ();
        }

		#region accessors
		public static Api Instance
        {
            // The first read constructs the instance. Every later read returns that same object
            // until something assigns _instance again.
            get{ return _instance ?? (_instance = new Api());}
            private set { _instance = value; }
        }
		#endregion

		#region Helper methods
		/// <summary>
		/// Passes the reset to the ApiAuthenticator held in Authenticator.
		/// </summary>
		public void ResetAuthorization()
        {
            ApiAuthenticator apiAuthenticator = Authenticator as ApiAuthenticator;
            apiAuthenticator.Reset();
        }

        /// <summary>
        /// Creates a random GUID string as the new password and sends it, with the language, as
        /// form parameters in a PUT to accounts/{username}/. The Authorization header carries the
        /// bare username. This request skips CreateRequest, so it has no Accept-Language header and
        /// no JSON format. ExecuteSync blocks the caller. Only an exact 200 OK counts as success,
        /// so 201 or 204 also throws. The password is never returned; only the authenticator
        /// receives it.
        /// </summary>
        public void GeneratePassword(string username, string language)
        {
            string password = Guid.NewGuid().ToString();
            Log.Console ("PatchingUser");
            RestRequest request = new RestRequest(string.Format("accounts/{0}/", username), Method.PUT);
            request.AddHeader("Authorization", username);
            request.AddParameter (new Parameter("password", password, ParameterType.GetOrPost));
            request.AddParameter(new Parameter("language", language, ParameterType.GetOrPost));
            // execute the request synchronous
            IRestResponse response = ExecuteSync(request);

            if (response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                throw new ApiAuthorisationException(response);
            }

            // Reached only after a 200 response, so the authenticator is switched to the generated
            // password only once the server has accepted it.
            ApiAuthenticator auth = Authenticator as ApiAuthenticator;
            auth.Authorize(username, password);
        }

        /// <summary>
        /// Always replaces any active authorization; IsActive only decides whether a log line is
        /// written. A null password is passed on to the authenticator unchanged.
        /// </summary>
        public void Authorize(string username, string password = null)
        {
            ApiAuthenticator auth = Authenticator as ApiAuthenticator;
            if (auth.IsActive)
            {
                Log.Console("Authorizing user over existing authorisation");
            }
            auth.Authorize(username, password);
        }

        /// <summary>
        /// Same flow as Authorize, but hands a Facebook token to the authenticator instead of a
        /// username and password.
        /// </summary>
        public void AuthorizeFacebook(string facebookToken)
        {
            ApiAuthenticator auth = Authenticator as ApiAuthenticator;
            if (auth.IsActive)
            {
                Log.Console("Authorizing user over existing authorisation");
            }
            auth.AuthorizeFacebook(facebookToken);
        }

        /// <summary>
        /// An empty or whitespace lang falls back to the current locale's culture name. For
        /// example, with the locale at "nl-NL" and lang "", the header is "nl-NL"; with lang "fr",
        /// it is "fr". The JSON format is what makes AddBody serialize objects as JSON in the save
        /// methods. Callers set the HTTP method themselves.
        /// </summary>
        protected RestRequest CreateRequest(string uri, string lang = "")
        {
            RestRequest request = new RestRequest(uri);
            request.RequestFormat = DataFormat.Json;
            if (string.IsNullOrWhiteSpace(lang))
            {
                request.AddHeader("Accept-Language", Locale.Instance.CultureInfo.Name);
            }
            else
            {
                request.AddHeader("Accept-Language", lang);
            }
            return request;
        }
		#endregion

		#region Get methods
		/// <summary>
		/// Posts to accounts/ with no body, so the server decides the new account's contents and
		/// returns it.
		/// </summary>
		public async Task<User> CreateUser ()
        {
            RestRequest request = CreateRequest("accounts/");
            request.Method = Method.POST;

            var user = new User();

            try
            {
                IRestResponse<User> response = await ExecuteAsync<User>(request);
                Log.Console ("CreateUser", response.Content);
                ApiResponseAnalyser.Validate(response);
                user = response.Data;
            }
			catch (Exception ex)
            {
                // Any failure from sending, deserializing or Validate goes through
                // ApiException.Factory, so callers only see what the factory produces. The new
                // User() placeholder is never returned on failure. On success, the result is
                // whatever response.Data holds.
                throw ApiException.Factory(ex);
            }

            return user;
        }

        /// <summary>
        /// Sends a partial update addressed by the old username, so a changed username travels as a
        /// body parameter. String fields are sent only when non-empty, so an empty string cannot
        /// clear a field on the server. Zipcode and FacebookAccessToken are tested only for null,
        /// so an empty value for those is still sent. For example, a User with only Email and
        /// Password set yields just the "email" and "password" parameters.
        /// </summary>
        public async Task<User> UpdateUser(string oldUsername, User newUser)
        {
            RestRequest request = CreateRequest(string.Format("accounts/{0}/", oldUsername));
            request.Method = Method.PUT;
            
            if (!string.IsNullOrEmpty(newUser.Birthyear))
                request.AddParameter(new Parameter("birthyear", newUser.Birthyear, ParameterType.GetOrPost));
            if (!string.IsNullOrEmpty(newUser.Country))
                request.AddParameter(new Parameter("country", newUser.Country, ParameterType.GetOrPost));
            if (!string.IsNullOrEmpty(newUser.Email))
                request.AddParameter(new Parameter("email", newUser.Email, ParameterType.GetOrPost));
            if (!string.IsNullOrEmpty(newUser.FirstName))
                request.AddParameter(new Parameter("first_name", newUser.FirstName, ParameterType.GetOrPost));
            if (!string.IsNullOrEmpty(newUser.Gender))
                request.AddParameter(new Parameter("gender", newUser.Gender, ParameterType.GetOrPost));
            if (!string.IsNullOrEmpty(newUser.Language))
                request.AddParameter(new Parameter("language", newUser.Language, ParameterType.GetOrPost));
            if (!string.IsNullOrEmpty(newUser.LastName))
                request.AddParameter(new Parameter("last_name", newUser.LastName, ParameterType.GetOrPost));
            if (!string.IsNullOrEmpty(newUser.Password))
                request.AddParameter(new Parameter("password", newUser.Password, ParameterType.GetOrPost));
            if (!string.IsNullOrEmpty(newUser.Username))
                request.AddParameter(new Parameter("username", newUser.Username, ParameterType.GetOrPost));
            if (newUser.Zipcode != null)
                request.AddParameter(new Parameter("zipcode", newUser.Zipcode, ParameterType.GetOrPost));
            if (newUser.FacebookAccessToken != null)
                request.AddParameter(new Parameter("facebook_access_token", newUser.FacebookAccessToken, ParameterType.GetOrPost));


            var user = new User();

            try
            {
                IRestResponse<User> response = await ExecuteAsync<User>(request, true);
                Log.Console ("UpdateUser", response.Content);
                ApiResponseAnalyser.Validate(response);
                user = response.Data;
            }
			catch (Exception ex)
            {
                throw ApiException.Factory(ex);
            }
            
			// Runs only after the server accepted the update, so the authenticator switches to the
			// new password only once it is valid; a failed update throws first and the old
			// credentials stay in place. A password sent without a new username goes with the
			// old one.
			if (!string.IsNullOrEmpty(newUser.Password))
			{
				var auth = Authenticator as ApiAuthenticator;
				auth.Authorize(string.IsNullOrEmpty(newUser.Username) ? oldUsername : newUser.Username, newUser.Password);
			}

            return user;
        }

        /// <summary>
        /// Fetches accounts/{username}/ with a GET and returns the deserialized user.
        /// </summary>
        public async Task<User> GetUser(string username)
        {
            RestRequest request = CreateRequest(string.Format("accounts/{0}/", username));
            request.Method = Method.GET;

            var user = new User();

            try
            {
                IRestResponse<User> response = await ExecuteAsync<User>(request);
                Log.Console ("GetUser", response.Content);
                ApiResponseAnalyser.Validate(response);
                user = response.Data;
            }
			catch (Exception ex)
			{
				throw ApiException.Factory (ex);
            }
                    
            return user;
        }

        /// <summary>
        /// Fetches the topic list. The result is response.Data after validation, not the empty list
        /// created beforehand.
        /// </summary>
        public async Task<List<Topic>> GetTopics()
        {
            RestRequest request = CreateRequest("topics/");
            request.Method = Method.GET;

            var topics = new List<Topic>();

            try
            {
                IRestResponse<List<Topic>> response = await ExecuteAsync<List<Topic>>(request);
                Log.Console ("GetTopics", response.Content);
                ApiResponseAnalyser.Validate(response);
                topics = response.Data;
            }
			catch (Exception ex) {
				throw ApiException.Factory (ex);
			}

            return topics;
        }
        
		public async Task<Topic> GetTopic(object id)
        {
            // id.ToString() runs before the try block. A null id therefore throws
            // NullReferenceException directly, not through ApiException.Factory.
            RestRequest request = CreateRequest(string.Format("topics/{0}/", id.ToString()));
            request.Method = Method.GET;

            var topic = new Topic();

            try
            {

                IRestResponse<Topic> response = await ExecuteAsync<Topic>(request);
                Log.Console ("GetTopic", response.Content);
                ApiResponseAnalyser.Validate(response);
                topic = response.Data;
            }
			catch (Exception ex) {
				throw ApiException.Factory (ex);
			}

            return topic;
        }

        /// <summary>
        /// The filter is added only when both name and value are non-blank; one without the other
        /// is dropped. For example, id 5, filterName "country" and filterValue "NL" request
        /// rankings/5/?country=NL. As in GetTopic, a null id fails before the try block.
        /// </summary>
        public async Task<Ranking> GetRanking(object id, string filterName = "", string filterValue = "")
        {
            RestRequest request = CreateRequest(string.Format("rankings/{0}/", id.ToString()));
            request.Method = Method.GET;

            if(!String.IsNullOrWhiteSpace(filterName) && !String.IsNullOrWhiteSpace(filterValue))
                request.AddQueryParameter(filterName, filterValue);   
            
            var ranking = new Ranking();

            try
            {
                IRestResponse<Ranking> response = await ExecuteAsync<Ranking>(request);
                Log.Console ("GetRanking", response.Content);
                ApiResponseAnalyser.Validate(response);
                ranking = response.Data;
            }
			catch (Exception ex) {
				throw ApiException.Factory (ex);
			}

            return ranking;
        }

        /// <summary>
        /// Returns the raw response instead of a deserialized object. AddBody serializes level as
        /// JSON because CreateRequest set the JSON format. The null initial response is never
        /// returned, since any failure throws.
        /// </summary>
        public async Task<IRestResponse> SaveLevelAttempt(LevelAttempt level)
        {
            RestRequest request = CreateRequest("level_attempts/");
            request.Method = Method.POST;
            request.AddBody(level);

            IRestResponse response = null;

            try
            {
                Log.Console ("beforeSaveLevelAttempt");
                response = await ExecuteAsync(request, true);
                Log.Console("SaveLevelAttempt", response.Content);
                ApiResponseAnalyser.Validate(response);
            }
			catch (Exception ex) {
				throw ApiException.Factory (ex);
			}

            return response;
        }

        /// <summary>
        /// Follows the same path as SaveLevelAttempt, posting the fight to fights/ and returning
        /// the raw response.
        /// </summary>
        public async Task<IRestResponse> SaveFight(Fight fight)
        {
            RestRequest request = CreateRequest("fights/");
            request.Method = Method.POST;
            request.AddBody(fight);

            IRestResponse response = null;

            try
            {
                Log.Console ("beforeSaveFight");
                response = await ExecuteAsync(request, true);
                Log.Console("SaveFight", response.Content);
                ApiResponseAnalyser.Validate(response);
            }
			catch (Exception ex) {
				throw ApiException.Factory (ex);
			}

            return response;
        }

        /// <summary>
        /// The topic id goes into the path, for example level_achievements/3/ for topicId 3.
        /// </summary>
        public async Task<List<LevelAchievement>> GetLevelStates(int topicId)
        {
            RestRequest request = CreateRequest(string.Format("level_achievements/{0}/", topicId));
            request.Method = Method.GET;

            var levelStates = new List<LevelAchievement>();

            try
            {
                IRestResponse<List<LevelAchievement>> response = await ExecuteAsync<List<LevelAchievement>>(request);
                Log.Console ("GetLevelStates", response.Content);
                ApiResponseAnalyser.Validate(response);
                levelStates = response.Data;
            }
			catch (Exception ex)
			{
				throw ApiException.Factory (ex);
			}

            return levelStates;
        }

        public async Task<List<OpinionQuestion>> GetOpinionQuestions()
        {
            // string.Format with no arguments returns the literal unchanged.
            RestRequest request = CreateRequest(string.Format("opinion_questions/"));
            request.Method = Method.GET;

            var questions = new List<OpinionQuestion>();

            try
            {
                IRestResponse<List<OpinionQuestion>> response = await ExecuteAsync<List<OpinionQuestion>>(request);
                Log.Console ("GetOpinionQuestions", response.Content);
                ApiResponseAnalyser.Validate(response);
                questions = response.Data;
            }
			catch (Exception ex)
			{
				throw ApiException.Factory (ex);
			}

            return questions;
        }

        public async Task<List<Battle>> GetBattleChallenges()
        {
            RestRequest request = CreateRequest("battles/");
            // On a GET, RestSharp appends GetOrPost parameters to the query string, so this
            // requests battles/?open=1.
            request.AddParameter(new Parameter("open", 1, ParameterType.GetOrPost));
            request.Method = Method.GET;

            var battles = new List<Battle>();

            try
            {
                IRestResponse<List<Battle>> response = await ExecuteAsync<List<Battle>>(request);
                Log.Console ("GetBattleChallenges", response.Content);
                ApiResponseAnalyser.Validate(response);
                battles = response.Data;
            }
			catch (Exception ex) {
				throw ApiException.Factory (ex);
			}

            return battles;
        }

        public async Task<List<Battle>> GetBattleHistory()
        {
            RestRequest request = CreateRequest("battles/");
            // Same as GetBattleChallenges, but the flag gives battles/?history=1.
            request.AddParameter(new Parameter("history", 1, ParameterType.GetOrPost));
            request.Method = Method.GET;

            var battles = new List<Battle>();

            try
            {
                IRestResponse<List<Battle>> response = await ExecuteAsync<List<Battle>>(request);
                Log.Console ("GetBattleHistory", response.Content);
                ApiResponseAnalyser.Validate(response);
                battles = response.Data;
            }
			catch (Exception ex) {
				throw ApiException.Factory (ex);
			}

            return battles;
        }

        /// <summary>
        /// Delegates to GetBattle with battleId 0, so a challenge to "ann" becomes a GET of
        /// battles/0/?opponent_username=ann.
        /// </summary>
        public async Task<Battle> CreateBattleChallenge(string challengeUser)
        {
            return await GetBattle(challengeUser: challengeUser);
        }

        /// <summary>
        /// opponent_username is added only when battleId is 0, so challengeUser is ignored for any
        /// real id. With both defaults, the request is a plain GET of battles/0/.
        /// </summary>
        public async Task<Battle> GetBattle(int battleId = 0, string challengeUser = "")
        {
            RestRequest request = CreateRequest(string.Format("battles/{0}/", battleId));

            if (battleId == 0 && !string.IsNullOrEmpty(challengeUser))
            {
                request.AddParameter(new Parameter("opponent_username", challengeUser, ParameterType.GetOrPost));
            }

            request.Method = Method.GET;

            var battle = new Battle();

            try
            {
                IRestResponse<Battle> response = await ExecuteAsync<Battle>(request);
                Log.Console ("GetBattle", response.Content);
                ApiResponseAnalyser.Validate(response);
                battle = response.Data;
            }
			catch (Exception ex) {
				throw ApiException.Factory (ex);
			}

            return battle;
        }

        /// <summary>
        /// limit and offset are strings placed straight into the query. For example, searchText
        /// "ann lee" with limit "20" and offset "40" gives
        /// accounts/?search=ann%20lee&amp;limit=20&amp;offset=40. A null searchText makes
        /// Uri.EscapeDataString throw ArgumentNullException before the try block, so that exception
        /// is not wrapped.
        /// </summary>
        public async Task<List<BattlePlayer>> SearchBattlePlayer(string searchText, string limit, string offset)
        {
            // The search text is encoded into the URI; limit and offset are inserted as given.
            RestRequest request = CreateRequest(string.Format("accounts/?search={0}&limit={1}&offset={2}", Uri.EscapeDataString(searchText), limit, offset));


            request.Method = Method.GET;


            var players = new List<BattlePlayer>();

            try
            {
                IRestResponse<List<BattlePlayer>> response = await ExecuteAsync<List<BattlePlayer>>(request);
                Log.Console("SearchPlayer", response.Content);
                ApiResponseAnalyser.Validate(response);
                players = response.Data;
            }
			catch (Exception ex) {
				throw ApiException.Factory (ex);
			}

            return players;
        }

        public async Task<List<BattlePlayer>> GetFacebookFriends()
        {
            // The facebook_friends flag is written into the URI string itself rather than added as
            // a parameter. string.Format with no arguments leaves the text unchanged.
            RestRequest request = CreateRequest(string.Format("accounts/?facebook_friends=1"));

            request.Method = Method.GET;


            var players = new List<BattlePlayer>();

            try
            {
                IRestResponse<List<BattlePlayer>> response = await ExecuteAsync<List<BattlePlayer>>(request);
                Log.Console("FacebookFriends", response.Content);
                ApiResponseAnalyser.Validate(response);
                players = response.Data;
            }
            catch (Exception ex)
            {
                throw ApiException.Factory(ex);
            }

            return players;
        }
		#endregion
	}
}

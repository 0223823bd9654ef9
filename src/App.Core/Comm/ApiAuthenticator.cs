using System;
using System.Text;
using System.Collections.Generic;
#if __IOS__
using MonoTouch.Foundation;
#endif
using RestSharp;
using Ixsavik;
using Ixsavik.Comm;
using App.Core.Debug;
using Ixsavik.Storage;

namespace App.Core.Comm
{
	public class ApiAuthenticator : RestBase, IRestAuthenticator
	{
		private bool _isActive = false;
		private string _oAuthUser = null;
		private string _oAuthToken = null;
		private string _oAuthRenewal = null;
		private IConfigApi _config;

		public ApiAuthenticator()
		{
			// Setup RestClient
			this._config = (IConfigApi)Config.Instance<IConfigApi>();
			this.CreateClient(_config.BaseUrl + _config.OAuthUri);

			// Load
			this.LoadTokens();

			// Check integrity
			this._isActive = this._oAuthToken != null && this._oAuthUser != null;
		}

		public bool IsActive
		{
			get { return _isActive; }
		}

		public void Authorize(
			string username,
			string credentials
		) {
			// Compose request
			var request = new RestRequest();
			request.Method = RestSharp.Method.POST;
			request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
			request.AddHeader("Authorization", string.Format(
				"Basic {0}",
				Convert.ToBase64String(Encoding.UTF8.GetBytes(string.Format(
					"{0}:{1}",
					this._config.ClientId,
					this._config.ClientSecret
				)))
			));
			request.AddParameter(new Parameter("grant_type", "password", ParameterType.GetOrPost));
			request.AddParameter(new Parameter("username", username, ParameterType.GetOrPost));
			request.AddParameter(new Parameter("password", credentials, ParameterType.GetOrPost));

			// Execute
			Log.Console("oAuth: Authorizing");
			var response = this.ExecuteSync<ApiOAuthModel>(request, false);
			var oAuth = response.Data;

			// Validate response
			ApiResponseAnalyser.ValidateOAuth(response);

			// Parse data
			this._oAuthUser = username;
			this._oAuthToken = oAuth.AccessToken;
			this._oAuthRenewal = oAuth.RefreshToken;

			// Save
			this.SaveTokens();

			// Update state
			this._isActive = true;
		}

		public void AuthorizeFacebook(
			string facebookToken
		) {
			// Compose request
			var request = new RestRequest();
			request.Method = RestSharp.Method.GET;
			request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
			request.AddHeader("Authorization", string.Format(
				"Bearer facebook {0}",
				facebookToken
			));

			// Execute
			Log.Console("oAuth: Authorizing Facebook");
			this.CreateClient(_config.BaseUrl + _config.OAuthFacebookUri);
			var response = this.ExecuteSync<ApiOAuthModel>(request, false);
			this.CreateClient(_config.BaseUrl + _config.OAuthUri);
			var oAuth = response.Data;

			// Validate response
			ApiResponseAnalyser.ValidateOAuth(response);

			// Parse data
			this._oAuthUser = string.Empty;
			this._oAuthToken = oAuth.AccessToken;
			this._oAuthRenewal = oAuth.RefreshToken;

			// Save
			this.SaveTokens();

			// Update state
			this._isActive = true;
		}


		public void Reset()
		{
			// Instanize preferences
			var preferences = new PreferenceStorage();

			// Reset local values
			this._oAuthUser = null;
			this._oAuthToken = null;
			this._oAuthRenewal = null;

			// Reset stored values
			preferences.Remove("APIOAuthUser");
			preferences.Remove("APIOAuthToken");
			preferences.Remove("APIOAuthRenewal");

			// Update state
			this._isActive = false;
		}

		public bool ResendRequest(
			IRestResponse response
		) {
			// Check if listed
			if(response == null || response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
			{
				// Refresh token
				this.RefreshTokens();

				// Resend
				return true;
			}

			// Don't resend
			return false;
		}

		public void RefreshTokens()
		{
			// Compose request
			var request = new RestRequest();
			request.Method = RestSharp.Method.POST;
			request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
			request.AddHeader("Authorization", string.Format(
				"Basic {0}",
				Convert.ToBase64String(Encoding.UTF8.GetBytes(string.Format(
					"{0}:{1}",
					this._config.ClientId,
					this._config.ClientSecret
				)))
			));
			request.AddParameter(new Parameter("grant_type", "refresh_token", ParameterType.GetOrPost));
			request.AddParameter(new Parameter("refresh_token", this._oAuthRenewal, ParameterType.GetOrPost));

			// Execute
			Log.Console("oAuth: Refreshing token");
			var response = this.ExecuteSync<ApiOAuthModel>(request, false);
			var oAuth = response.Data;

			// Validate response
			ApiResponseAnalyser.ValidateOAuth(response);

			// Parse data
			this._oAuthToken = oAuth.AccessToken;
			this._oAuthRenewal = oAuth.RefreshToken;

			// Save
			this.SaveTokens();
		}

		public void Authenticate(
			RestRequest request
		) {
			// Check if authenticator is set
			if(this._isActive)
			{
				// Remove any exiting key to prevent duplicates
				var existingAuth = request.Parameters.Find(x => x.Name.ToString()== "Authorization");
				if(existingAuth != null)
				{
					request.Parameters.Remove(existingAuth);
				}
				request.AddHeader("Authorization", string.Format(
					"Bearer {0}",
					this._oAuthToken
				));
			}

		}

		private void LoadTokens()
		{
			// Instanize preferences
			var preferences = new PreferenceStorage();

			// Check if any user, token, or renewal token are stored
			if(preferences.Exists("APIOAuthUser"))
			{
				this._oAuthUser = preferences.GetString("APIOAuthUser");
			}
			if(preferences.Exists("APIOAuthToken"))
			{
				this._oAuthToken = preferences.GetString("APIOAuthToken");
			}
			if(preferences.Exists("APIOAuthRenewal"))
			{
				this._oAuthRenewal = preferences.GetString("APIOAuthRenewal");
			}
		}

		private void SaveTokens()
		{
			// Instanize preferences
			var preferences = new PreferenceStorage();

			// Store values
			if(this._oAuthUser != null)
			{
				preferences.AddString("APIOAuthUser", this._oAuthUser);
				Log.Console("oAuth User: "+this._oAuthUser);
			}
			if(this._oAuthToken != null)
			{
				preferences.AddString("APIOAuthToken", this._oAuthToken);
				Log.Console("oAuth Token: stored");
			}
			if(this._oAuthRenewal != null)
			{
				preferences.AddString("APIOAuthRenewal", this._oAuthRenewal);
				Log.Console("oAuth Refresh: stored");
			}
		}
	}

	public class ApiOAuthModel
	{
    public string AccessToken { get; set; }
    public string TokenType { get; set; }
    public int ExpiresIn { get; set; }
    public string RefreshToken { get; set; }
	}
}

// Stand-in for Xamarin.Facebook.Login (Facebook sign-in): the login button and manager sign in at once as the phone's user (one per app data folder, HOME), with the permissions asked for.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Widget;

namespace Xamarin.Facebook.Login
{
	public partial class LoginManager : Java.Lang.Object
	{
		const int ResultOk = -1;
		const int ResultCanceled = 0;

		LoginResult pending;

		LoginManager ()
		{
		}

		public static LoginManager Instance { get; } = new LoginManager ();

		/// <summary>
		/// No login screen opens and nothing is asked of Facebook: every requested permission is
		/// granted at once, and a success result is posted to the fragment if there is one.
		/// </summary>
		public void LogInWithReadPermissions (Android.Support.V4.App.Fragment fragment, ICollection<string> permissions)
		{
			uint hash = 2166136261;
			foreach (var c in System.Environment.GetEnvironmentVariable ("HOME"))
				hash = (hash ^ c) * 16777619;
			var userId = "1000" + hash;
			var token = new AccessToken ("stand-in-" + userId, userId, permissions.ToList ());
			AccessToken.CurrentAccessToken = token;
			pending = new LoginResult (token, token.Permissions, new List<string> ());
			new Handler (Looper.MainLooper).Post (() => {
				if (fragment != null)
					fragment.OnActivityResult (FacebookSdk.LoginRequestCode, ResultOk, new Intent ());
			});
		}

		public void LogOut ()
		{
			AccessToken.CurrentAccessToken = null;
		}

		internal void Deliver (int resultCode, IFacebookCallback callback)
		{
			var result = pending;
			pending = null;
			if (resultCode == ResultOk && result != null)
				callback.OnSuccess (result);
			else if (resultCode == ResultCanceled)
				callback.OnCancel ();
		}
	}

	public partial class LoginResult : Java.Lang.Object
	{
		internal LoginResult (AccessToken accessToken, ICollection<string> recentlyGrantedPermissions, ICollection<string> recentlyDeniedPermissions)
		{
			AccessToken = accessToken;
			RecentlyGrantedPermissions = recentlyGrantedPermissions;
			RecentlyDeniedPermissions = recentlyDeniedPermissions;
		}

		public AccessToken AccessToken { get; private set; }
		public ICollection<string> RecentlyGrantedPermissions { get; private set; }
		public ICollection<string> RecentlyDeniedPermissions { get; private set; }
	}
}

namespace Xamarin.Facebook.Login.Widget
{
	public partial class LoginButton : Button
	{
		string[] readPermissions = new string [0];

		public LoginButton (Context context) : this (context, null, 0)
		{
		}

		public LoginButton (Context context, IAttributeSet attrs) : this (context, attrs, 0)
		{
		}

		// The SDK's button carries its own label until the app sets another.
		public LoginButton (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
		{
			Text = "Log in with Facebook";
		}

		public Android.Support.V4.App.Fragment Fragment { get; set; }

		public void SetReadPermissions (params string[] permissions)
		{
			readPermissions = permissions;
		}

		public void RegisterCallback (ICallbackManager callbackManager, IFacebookCallback callback)
		{
			CallbackManager.Register (callbackManager, FacebookSdk.LoginRequestCode, resultCode => LoginManager.Instance.Deliver (resultCode, callback));
		}

		// The button takes its own touch, as the SDK's does, whether or not the app listens to its clicks.
		public override bool OnTouchEvent (Android.Views.MotionEvent e)
		{
			base.OnTouchEvent (e);
			return true;
		}

		/// <summary>
		/// Unlike the SDK's button, a click logs in even when a user is already logged in, instead
		/// of offering to log out.
		/// </summary>
		public override bool PerformClick ()
		{
			bool handled = base.PerformClick ();
			LoginManager.Instance.LogInWithReadPermissions (Fragment, readPermissions);
			return handled;
		}
	}
}

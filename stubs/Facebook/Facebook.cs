// Stand-in for Xamarin.Facebook (the SDK core): initialisation, the access token, and the callback manager that hands an activity result to the registered callback.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;

namespace Xamarin.Facebook
{
	public static partial class FacebookSdk
	{
		internal const int LoginRequestCode = 64206;
		internal const int AppInviteRequestCode = 64211;

		public static Context ApplicationContext { get; private set; }

		/// <summary>
		/// Only the context is kept; the SDK also reads the app ID from the manifest and sets
		/// itself up.
		/// </summary>
		public static void SdkInitialize (Context applicationContext)
		{
			ApplicationContext = applicationContext;
		}
	}

	public sealed partial class AccessToken : Java.Lang.Object
	{
		internal AccessToken (string token, string userId, ICollection<string> permissions)
		{
			Token = token;
			UserId = userId;
			Permissions = permissions;
		}

		public static AccessToken CurrentAccessToken { get; internal set; }

		public string Token { get; private set; }
		public string UserId { get; private set; }
		public ICollection<string> Permissions { get; private set; }
	}

	public partial class FacebookException : Java.Lang.Throwable
	{
		protected FacebookException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public partial interface IFacebookCallback
	{
		void OnCancel ();
		void OnError (FacebookException error);
		void OnSuccess (Java.Lang.Object result);
	}

	public partial interface ICallbackManager
	{
		bool OnActivityResult (int requestCode, int resultCode, Intent data);
	}

	public static partial class CallbackManagerFactory
	{
		public static ICallbackManager Create ()
		{
			return new CallbackManager ();
		}
	}

	class CallbackManager : Java.Lang.Object, ICallbackManager
	{
		readonly Dictionary<int, Action<int>> callbacks = new Dictionary<int, Action<int>> ();

		internal static void Register (ICallbackManager callbackManager, int requestCode, Action<int> callback)
		{
			((CallbackManager)callbackManager).callbacks [requestCode] = callback;
		}

		/// <summary>
		/// The Intent is ignored; the callback gets only the result code.
		/// </summary>
		public bool OnActivityResult (int requestCode, int resultCode, Intent data)
		{
			Action<int> callback;
			if (!callbacks.TryGetValue (requestCode, out callback))
				return false;
			callback (resultCode);
			return true;
		}
	}
}

namespace Xamarin.Facebook.FriendsInvite
{
	internal static class Anchor
	{
	}
}

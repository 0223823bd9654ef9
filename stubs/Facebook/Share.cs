// Stand-in for Xamarin.Facebook.Share (app invites): an invite is sent at once, and the dialog's callback hears of it.
using Android.Content;
using Android.OS;

namespace Xamarin.Facebook.Share.Model
{
	public sealed partial class AppInviteContent : Java.Lang.Object
	{
		AppInviteContent ()
		{
		}

		public string ApplinkUrl { get; private set; }
		public string PreviewImageUrl { get; private set; }

		public partial class Builder : Java.Lang.Object
		{
			readonly AppInviteContent content = new AppInviteContent ();

			public Builder ()
			{
			}

			public Builder SetApplinkUrl (string applinkUrl)
			{
				content.ApplinkUrl = applinkUrl;
				return this;
			}

			public Builder SetPreviewImageUrl (string previewImageUrl)
			{
				content.PreviewImageUrl = previewImageUrl;
				return this;
			}

			public AppInviteContent Build ()
			{
				return content;
			}
		}
	}
}

namespace Xamarin.Facebook.Share.Widget
{
	public partial class AppInviteDialog : Java.Lang.Object
	{
		readonly Android.Support.V4.App.Fragment fragment;

		public AppInviteDialog (Android.Support.V4.App.Fragment fragment)
		{
			this.fragment = fragment;
		}

		public static bool CanShow ()
		{
			return true;
		}

		public void RegisterCallback (ICallbackManager callbackManager, IFacebookCallback callback)
		{
			CallbackManager.Register (callbackManager, FacebookSdk.AppInviteRequestCode, resultCode => callback.OnSuccess (new Result ()));
		}

		public void Show (Java.Lang.Object content)
		{
			// No dialog opens and the content is ignored; a success result is posted to the
			// fragment, so the callback always hears OnSuccess.
			new Handler (Looper.MainLooper).Post (() => fragment.OnActivityResult (FacebookSdk.AppInviteRequestCode, -1, new Intent ()));
		}

		public sealed partial class Result : Java.Lang.Object
		{
			internal Result ()
			{
			}
		}
	}
}

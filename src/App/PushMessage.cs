using Android.Content;
using Android.Support.V4.App;
using App.Core.Notification;
using App.Core.ViewModel;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;

namespace App
{
	/// <summary>
	/// A push: notified in the host's notifications, displayed as a dialog, and executed on its
	/// confirmation by opening the battle home for a "result", and its challenges for a "challenge".
	/// </summary>
	public class PushMessage : Message
	{
		readonly string _type;

		public PushMessage (string type)
		{
			_type = type;
		}

		public override void Notify ()
		{
			var context = SimpleIoc.Default.GetInstance<Context> ();
			var builder = new NotificationCompat.Builder (context)
				.SetSmallIcon (Resource.Drawable.ic_launcher)
				.SetContentText (Content)
				.SetNumber (Badge);
			NotificationManagerCompat.From (context).Notify (0, builder.Build ());
			DidNotify = true;
		}

		public override void Display ()
		{
			SimpleIoc.Default.GetInstance<IDialogService> ().ShowMessage (Content, null, Core.ElectionStrings.Localize ("Ok"), Execute);
			DidDisplay = true;
		}

		public override void Execute ()
		{
			if (_type == "challenge" || _type == "result") {
				var isChallenge = _type == "challenge";
				SimpleIoc.Default.GetInstance<INavigationService> ().NavigateTo (ViewModelLocator.BattleHomePageKey,
					new BattleHomeViewModel { ScrollToChallenges = isChallenge, IsChallengeView = isChallenge });
			}
			DidExecute = true;
		}
	}
}

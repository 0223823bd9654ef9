using Android.OS;
using Android.Support.V7.App;
using App.Core.Notification;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using Ixsavik.Toolkit.Services;

namespace App.Activities
{
	/// <summary>
	/// Base of every screen: starts the app's services, shows the layout the subclass names and
	/// gives the action bar an Up arrow, which leads to the parent the subclass declares.
	/// </summary>
	public abstract class BaseActivity : AppCompatActivity
	{
		protected BaseActivity ()
		{
		}

		protected abstract int LayoutResource { get; }

		/// <summary>
		/// The services are started before the layout is inflated, because the views and
		/// fragments use them. Init returns at once once it has run.
		/// </summary>
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			AppController.Instance.Init (ApplicationContext);

			SetContentView (LayoutResource);

			SupportActionBar.SetDisplayHomeAsUpEnabled (true);
			SupportActionBar.SetHomeButtonEnabled (true);
		}

		/// <summary>
		/// Dialogs and navigation start from the activity in front, and pushes are shown in it,
		/// unless the subclass holds them back again after this call.
		/// </summary>
		protected override void OnResume ()
		{
			base.OnResume ();

			NavigationService.CurrentActivity = this;
			NotificationManager.Instance.Foreground = true;
			NotificationManager.Instance.PostponeMessages = false;
		}

		protected override void OnPause ()
		{
			base.OnPause ();

			NotificationManager.Instance.Foreground = false;
		}

		public string ActionBarTitle {
			set { SupportActionBar.Title = value; }
		}

		protected NavigationService GlobalNavigation {
			get { return SimpleIoc.Default.GetInstance<INavigationService> () as NavigationService; }
		}
	}
}

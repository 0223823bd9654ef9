/*
 * Sets up the app's shared services once per process through a lazily created singleton. Init
 * registers the application context and the navigation, dialog and preference services in the
 * MvvmLight SimpleIoc container. It also prepares settings, language, storage tables, analytics,
 * the Facebook SDK, crash logging and push notifications, then builds the ViewModelLocator that
 * Locator returns. Ready marks a finished Init, and LanguageHasChanged records language switches
 * for other code to read.
 */
using System;
using Ixsavik.Toolkit.Services;
using GalaSoft.MvvmLight.Views;
using GalaSoft.MvvmLight.Ioc;
using Ixsavik.Language;
using App.Core.ViewModel;
using Ixsavik.Storage;
using App.Core.Model;
using App.Core.Debug;
using Android.Content;

namespace App
{
	public class AppController
	{
		/// <summary>
		/// The field is static, so every AppController instance hands out the same locator. It
		/// stays null until Init reaches the point where it is built.
		/// </summary>
		private static App.Core.ViewModel.ViewModelLocator _locator;
		private static AppController _instance;

		public AppController ()
		{
		}

		public static AppController Instance
		{
			get
			{
				if(_instance == null)
					_instance = new AppController();
				return _instance;
			}
		}

		public void Init(Context applicationContext)
		{
			// Ready is set only at the very end. A call after a complete run returns here, while a
			// run that threw partway would start over.
			if(Ready)
			{
				Log.Console("AppController:Init is ready, nothing to do");
				return;
			}

			Log.Console("AppController:Initalizing variable");

			//Put the Context to the IoC
			if (!SimpleIoc.Default.IsRegistered<Context>())
			{
				// The IsRegistered checks keep a repeated pass from registering a type that an
				// earlier pass already registered.
				SimpleIoc.Default.Register<Context> (
					() => applicationContext
				);
			}

			//Init Settings
			Core.Settings.Instance.Init();

			// Init languages
			Locale.Instance.Init();

			// Listen to language change
			Locale.Instance.LanguageChanged += HandleLanguageChange;

			// Init storage
			SQLiteManager.SyncConnection.CreateTable<User>();
			SQLiteManager.SyncConnection.CreateTable<LevelAttempt>();
			SQLiteManager.SyncConnection.CreateTable<Answer>();
			SQLiteManager.SyncConnection.CreateTable<AnsweredOpinion>();
			SQLiteManager.SyncConnection.CreateTable<Fight>();

			// init Navigation Service
			var nav = new NavigationService(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
			// Each page key is mapped to the activity type that the navigation service uses for
			// it.
			nav.Configure ("PageTopics", typeof(App.Activities.TopicsActivity));
			nav.Configure ("PageTopic", typeof(App.Activities.TopicActivity));
			nav.Configure ("PageQuiz", typeof(App.Activities.QuizActivity));
			nav.Configure ("PageLogin", typeof(App.Activities.LoginActivity));
			nav.Configure ("PageRanking", typeof(App.Activities.RankingActivity));
			nav.Configure ("RankingTopicsPage", typeof(App.Activities.RankingTopicsActivity));
			nav.Configure ("PageQuizResult", typeof(App.Activities.ResultActivity));
			nav.Configure ("PageProfileEdit", typeof(App.Activities.ProfileEditingActivity));
			nav.Configure ("ProfilePage", typeof(App.Activities.ProfileActivity));
			nav.Configure ("BattleHomePage", typeof(App.Activities.BattleHomeActivity));
			nav.Configure ("BattleMatchPage", typeof(App.Activities.BattleActivity));
			nav.Configure ("BattleResultPage", typeof(App.Activities.BattleResultActivity));
			nav.Configure ("BattleHistoryResultPage", typeof(App.Activities.BattleHistoryResultActivity));
			nav.Configure ("BattleFacebookFriendsPage", typeof(App.Activities.BattleFacebookActivity));
			nav.Configure ("BattleHistoryPage", typeof(App.Activities.BattleHistoryActivity));
			nav.Configure("BattleSearchPage", typeof(App.Activities.BattleSearchActivity));

			if (!SimpleIoc.Default.IsRegistered<INavigationService>())
			{
				SimpleIoc.Default.Register<INavigationService>(
					() => nav
				);
			}

			// init Dialog Service
			var dialog = new DialogService();
			if (!SimpleIoc.Default.IsRegistered<IDialogService>())
			{
				SimpleIoc.Default.Register<IDialogService>(
					() => dialog
				);
			}

			// init Preference Storage service
			var preferenceStorage = new PreferenceStorage();
			if (!SimpleIoc.Default.IsRegistered<IPreferenceStorage>())
			{
				SimpleIoc.Default.Register<IPreferenceStorage>(
					() => preferenceStorage
				);
			}

			// Init viewmodel Locator
			_locator = new ViewModelLocator ();

			// Init Google Analytics
            Core.AnalyticsHelper.Instance.Init();

            Android.Content.PM.PackageInfo pInfo = applicationContext.PackageManager.GetPackageInfo(applicationContext.PackageName, 0);
            // Package info supplies the version name. The language comes from Locale, which must
            // already have been initialized above.
            Core.AnalyticsHelper.Instance.Version = pInfo.VersionName;
            Core.AnalyticsHelper.Instance.Language = Locale.Instance.CultureInfo.Name;


			// Init Facebook
			Xamarin.Facebook.FacebookSdk.SdkInitialize(applicationContext);

			// init crashlog
			Xamarin.Insights.Initialize ("YOUR_INSIGHTS_API_KEY", applicationContext);

			// Init push notifications
			Core.Notification.NotificationManager.Instance.Init (new MessageFactory ());
			// Subscribing comes after Init, which first receives the message factory.
			Core.Notification.NotificationManager.Instance.Subscribe ();

			// Set last, after every step has run without throwing.
			Ready = true;
		}

		public App.Core.ViewModel.ViewModelLocator Locator
		{
			get { return AppController._locator; }
		}

		public bool Ready { get; set; }

        public bool LanguageHasChanged { get; set; }

        /// <summary>
        /// Only raises the flag. Nothing here clears it, so whoever reads LanguageHasChanged must
        /// reset it.
        /// </summary>
        private void HandleLanguageChange(object sender, EventArgs e)
        {
            LanguageHasChanged = true;
        }

    }
}

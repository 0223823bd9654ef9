using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using GalaSoft.MvvmLight.Views;

namespace Ixsavik.Toolkit.Services
{
	/// <summary>
	/// Opens the activity configured for a page key from the current activity. A parameter stays in
	/// memory; the intent carries only the key under which it is kept.
	/// </summary>
	public class NavigationService : INavigationService
	{
		const string ParameterKey = "ParameterKey";

		static readonly Dictionary<string, object> _parameters = new Dictionary<string, object> ();

		readonly Dictionary<string, Type> _pages = new Dictionary<string, Type> ();
		readonly int _enterAnim;
		readonly int _exitAnim;

		public NavigationService (int enterAnim, int exitAnim)
		{
			_enterAnim = enterAnim;
			_exitAnim = exitAnim;
		}

		/// <summary>
		/// The activity on screen; each activity sets itself here when it resumes.
		/// </summary>
		public static Activity CurrentActivity { get; set; }

		public string CurrentPageKey {
			get {
				return CurrentActivity == null ? null : _pages.Where (page => page.Value == CurrentActivity.GetType ()).Select (page => page.Key).FirstOrDefault ();
			}
		}

		public void Configure (string key, Type activityType)
		{
			_pages [key] = activityType;
		}

		public void GoBack ()
		{
			CurrentActivity.Finish ();
		}

		public void NavigateTo (string pageKey)
		{
			NavigateTo (pageKey, null, false);
		}

		public void NavigateTo (string pageKey, object parameter)
		{
			NavigateTo (pageKey, parameter, false);
		}

		/// <summary>
		/// With finishCurrent, the current activity closes, so back does not return to it.
		/// </summary>
		public void NavigateTo (string pageKey, object parameter, bool finishCurrent)
		{
			if (!_pages.ContainsKey (pageKey))
				throw new ArgumentException ("No page is configured for " + pageKey, "pageKey");

			var activity = CurrentActivity;
			var intent = new Intent (activity, _pages [pageKey]);
			if (parameter != null) {
				var key = Guid.NewGuid ().ToString ();
				lock (_parameters)
					_parameters [key] = parameter;
				intent.PutExtra (ParameterKey, key);
			}

			activity.StartActivity (intent);
			activity.OverridePendingTransition (_enterAnim, _exitAnim);
			if (finishCurrent)
				activity.Finish ();
		}

		/// <summary>
		/// The parameter handed to NavigateTo for this intent, or default(T) if none.
		/// </summary>
		public T GetParameter<T> (Intent intent)
		{
			var key = intent == null ? null : intent.GetStringExtra (ParameterKey);
			object parameter = null;
			if (key != null)
				lock (_parameters)
					_parameters.TryGetValue (key, out parameter);
			return parameter is T ? (T)parameter : default(T);
		}
	}
}

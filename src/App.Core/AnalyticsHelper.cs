using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Com.Jalvolio.Analytics;
using Com.Jalvolio.Utils;
using GalaSoft.MvvmLight.Ioc;

namespace App.Core
{
	/// <summary>
	/// Reports the app's screens to the Jalvolio analytics SDK. Init needs the application Context
	/// registered in SimpleIoc; Version and Language are persistent labels, so they go with every
	/// later measurement.
	/// </summary>
	public class AnalyticsHelper
	{
		private static AnalyticsHelper _instance;
		private string _version;
		private string _language;

		public static AnalyticsHelper Instance
		{
			get
			{
				if (_instance == null)
					_instance = new AnalyticsHelper ();
				return _instance;
			}
		}

		public string Version
		{
			get { return _version; }
			set
			{
				_version = value;
				JalvoLio.SetLabel ("version", value);
			}
		}

		public string Language
		{
			get { return _language; }
			set
			{
				_language = value;
				JalvoLio.SetLabel ("language", value);
			}
		}

		public void Init ()
		{
			JalvoLio.SetAppContext (SimpleIoc.Default.GetInstance<Context> ());
			JalvoLio.Start ();
		}

		/// <summary>
		/// The view is named by the screen and its parts, joined with dots; empty parts are left out.
		/// </summary>
		public void SendView (string screen, string part = null, string detail = null)
		{
			var name = string.Join (".", new [] { screen, part, detail }.Where (s => !string.IsNullOrEmpty (s)));
			JalvoLio.View (new Dictionary<string, string> { { Constants.PageNameLabel, name } });
		}
	}
}

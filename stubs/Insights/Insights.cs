// Stand-in for Xamarin.Insights (crash reports): a report is written to standard error.
using System;
using System.Collections.Generic;

namespace Xamarin
{
	public static class Insights
	{
		public enum Severity
		{
			Warning,
			Error
		}

		public static bool IsInitialized { get; private set; }

		/// <summary>
		/// The key and context are ignored; no report leaves the process.
		/// </summary>
		public static void Initialize (string apiKey, Android.Content.Context appContext)
		{
			IsInitialized = true;
		}

		public static void Report (Exception exception, Severity warningLevel = Severity.Warning)
		{
			Report (exception, null, warningLevel);
		}

		public static void Report (Exception exception, IDictionary<string, string> extraData, Severity warningLevel = Severity.Warning)
		{
			Console.Error.WriteLine ("Insights {0}: {1}", warningLevel, exception);
			if (extraData != null)
				foreach (var item in extraData)
					Console.Error.WriteLine ("  {0}: {1}", item.Key, item.Value);
		}
	}
}

// The README's example: the analytics binding's main jobs, then the Java calls that the JNIEnv stand-in recorded.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Jalvolio.Analytics;

namespace AnalyticsExample
{
	class Program
	{
		static void Main ()
		{
			JalvoLio.Start (new Dictionary<string, string> { { "version", "1.0" }, { "language", "de-CH" } });
			JalvoLio.View (new Dictionary<string, string> { { "name", "Quiz.History" } });
			JalvoLio.OnEnterForeground ();
			JalvoLio.OnExitForeground ();

			foreach (var call in JNIEnv.Calls)
				Console.WriteLine (call);
		}
	}
}

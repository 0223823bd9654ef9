using System;
using System.Collections.Generic;

namespace App.Core.Debug
{
    public static class Log
    {
        public static void Report(Exception exception)
        {
            Report(exception, Severity.Error);
        }

        public static void Report(Exception exception, Severity severity)
        {
            if (Xamarin.Insights.IsInitialized) Xamarin.Insights.Report(exception, severity == Severity.Error ? Xamarin.Insights.Severity.Error : Xamarin.Insights.Severity.Warning);
            Console("Exception", exception);
        }

        public static void Report(Exception exception, Dictionary<String, String> details, Severity severity)
        {
            if (Xamarin.Insights.IsInitialized) Xamarin.Insights.Report(exception, details, severity == Severity.Error ? Xamarin.Insights.Severity.Error : Xamarin.Insights.Severity.Warning);
            Console("Exception", exception, details);
        }

        public static void Console(string detail)
        {
            #if DEBUG
            System.Diagnostics.Debug.WriteLine(detail);
            #endif
        }

        public static void Console(string subject, object detail)
        {
            #if DEBUG
            System.Diagnostics.Debug.WriteLine("**** " + subject + " *** \n" + detail.ToString() + "*************");
            #endif

        }

        public static void Console(string subject, object detail, object moreDetail)
        {
            #if DEBUG
            System.Diagnostics.Debug.WriteLine("**** " + subject + " *** \n" + detail.ToString() + "\n" + moreDetail.ToString() + "\n*************");
            #endif
        }

        public enum Severity
        {
            Error, Warning
        }
    }
}

/*
 * Wraps the Java enum com.jalvolio.analytics.SessionState as a sealed .NET type. The type only
 * finds its Java class and wraps references that come from Java.
 */
using System;
using Android.Runtime;

namespace Com.Jalvolio.Analytics {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='SessionState']"
	[global::Android.Runtime.Register ("com/jalvolio/analytics/SessionState", DoNotGenerateAcw=true)]
	public sealed partial class SessionState : global::Java.Lang.Enum {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Looks the class up once, keeps the handle in java_class_handle and reuses it on
				// later calls.
				return JNIEnv.FindClass ("com/jalvolio/analytics/SessionState", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SessionState); }
		}

		internal SessionState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

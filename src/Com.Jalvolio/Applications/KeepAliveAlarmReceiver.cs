/*
 * Wraps the Java class com.jalvolio.applications.KeepAliveAlarmReceiver for .NET. It exposes no
 * members, only the class lookup and a protected constructor that the runtime or a subclass uses
 * to attach to an existing Java object.
 */
using System;
using Android.Runtime;

namespace Com.Jalvolio.Applications {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalvolio.applications']/class[@name='KeepAliveAlarmReceiver']"
	[global::Android.Runtime.Register ("com/jalvolio/applications/KeepAliveAlarmReceiver", DoNotGenerateAcw=true)]
	public partial class KeepAliveAlarmReceiver : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/jalvolio/applications/KeepAliveAlarmReceiver", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The base class compares this with the runtime type to choose direct or virtual dispatch
		/// into Java.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (KeepAliveAlarmReceiver); }
		}

		protected KeepAliveAlarmReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

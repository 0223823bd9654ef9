/*
 * Thin .NET handle on the Java class com.jalvolio.measurement.Measurement. It has no members
 * beyond what every Java.Lang.Object wrapper needs to find its class and wrap a live Java
 * instance.
 */
using System;
using Android.Runtime;

namespace Com.Jalvolio.Measurement {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalvolio.measurement']/class[@name='Measurement']"
	[global::Android.Runtime.Register ("com/jalvolio/measurement/Measurement", DoNotGenerateAcw=true)]
	public partial class Measurement : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The first call finds the class and stores it in java_class_handle.
				return JNIEnv.FindClass ("com/jalvolio/measurement/Measurement", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Measurement); }
		}

		protected Measurement (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

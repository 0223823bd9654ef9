/*
 * Wraps the Java class com.jalvolio.measurement.MeasurementDispatcher and declares none of its
 * members. Because of DoNotGenerateAcw, the build produces no Java callable wrapper for this type.
 */
using System;
using Android.Runtime;

namespace Com.Jalvolio.Measurement {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalvolio.measurement']/class[@name='MeasurementDispatcher']"
	[global::Android.Runtime.Register ("com/jalvolio/measurement/MeasurementDispatcher", DoNotGenerateAcw=true)]
	public partial class MeasurementDispatcher : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/jalvolio/measurement/MeasurementDispatcher", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MeasurementDispatcher); }
		}

		/// <summary>
		/// Protected, so only a subclass or the runtime can wrap an existing Java instance.
		/// </summary>
		protected MeasurementDispatcher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

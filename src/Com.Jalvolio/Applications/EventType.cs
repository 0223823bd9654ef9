/*
 * Sealed .NET wrapper for the Java enum com.jalvolio.applications.EventType. It declares no
 * values, so its instances come only from Java references passed to the internal constructor.
 */
using System;
using Android.Runtime;

namespace Com.Jalvolio.Applications {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalvolio.applications']/class[@name='EventType']"
	[global::Android.Runtime.Register ("com/jalvolio/applications/EventType", DoNotGenerateAcw=true)]
	public sealed partial class EventType : global::Java.Lang.Enum {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/jalvolio/applications/EventType", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (EventType); }
		}

		/// <summary>
		/// transfer tells the base class whether to take over, copy or leave the given JNI
		/// reference.
		/// </summary>
		internal EventType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

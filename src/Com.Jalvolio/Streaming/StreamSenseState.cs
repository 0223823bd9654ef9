/*
 * Sealed wrapper for the Java enum com.jalvolio.streaming.StreamSenseState. It holds only the
 * class handle and the threshold members that every binding type needs.
 */
using System;
using Android.Runtime;

namespace Com.Jalvolio.Streaming {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalvolio.streaming']/class[@name='StreamSenseState']"
	[global::Android.Runtime.Register ("com/jalvolio/streaming/StreamSenseState", DoNotGenerateAcw=true)]
	public sealed partial class StreamSenseState : global::Java.Lang.Enum {

		/// <summary>
		/// Shared by all instances. It stays zero until class_ref is first read, and after that
		/// FindClass reuses it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/jalvolio/streaming/StreamSenseState", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (StreamSenseState); }
		}

		internal StreamSenseState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

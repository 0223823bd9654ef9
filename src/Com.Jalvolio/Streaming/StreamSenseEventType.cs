/*
 * Sealed wrapper for the Java enum com.jalvolio.streaming.StreamSenseEventType. It declares no
 * constants, so its values reach .NET only as Java references wrapped through the internal
 * constructor.
 */
using System;
using Android.Runtime;

namespace Com.Jalvolio.Streaming {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalvolio.streaming']/class[@name='StreamSenseEventType']"
	[global::Android.Runtime.Register ("com/jalvolio/streaming/StreamSenseEventType", DoNotGenerateAcw=true)]
	public sealed partial class StreamSenseEventType : global::Java.Lang.Enum {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/jalvolio/streaming/StreamSenseEventType", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and .NET type its
		/// JNI calls are made against.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (StreamSenseEventType); }
		}

		internal StreamSenseEventType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

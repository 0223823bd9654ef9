/*
 * Abstract .NET wrapper for the Java class com.jalvolio.streaming.plugin.StreamSensePlugin. It
 * cannot be created directly and supplies only the class lookup and threshold members that
 * Java.Lang.Object needs for JNI calls.
 */
using System;
using Android.Runtime;

namespace Com.Jalvolio.Streaming.Plugin {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalvolio.streaming.plugin']/class[@name='StreamSensePlugin']"
	[global::Android.Runtime.Register ("com/jalvolio/streaming/plugin/StreamSensePlugin", DoNotGenerateAcw=true)]
	public abstract partial class StreamSensePlugin : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/jalvolio/streaming/plugin/StreamSensePlugin", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Calls made from a subclass with a different runtime type use virtual dispatch instead of
		/// a direct call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (StreamSensePlugin); }
		}

		protected StreamSensePlugin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

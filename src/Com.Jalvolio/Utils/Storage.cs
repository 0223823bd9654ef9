/*
 * Wraps the Java class com.jalvolio.utils.Storage with only its class lookup, threshold members
 * and a protected wrapping constructor.
 */
using System;
using Android.Runtime;

namespace Com.Jalvolio.Utils {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Storage']"
	[global::Android.Runtime.Register ("com/jalvolio/utils/Storage", DoNotGenerateAcw=true)]
	public partial class Storage : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass fills java_class_handle the first time and returns the stored handle
				// afterwards.
				return JNIEnv.FindClass ("com/jalvolio/utils/Storage", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Storage); }
		}

		protected Storage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

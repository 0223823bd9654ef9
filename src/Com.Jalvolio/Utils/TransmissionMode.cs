/*
 * Exposes the constants of a Java enum to managed code. Each static property reads its Java static
 * field through JNI and wraps the returned reference in a managed TransmissionMode. The field ID
 * is cached in a static IntPtr on first use. class_ref resolves and caches the Java class handle
 * that every field and method lookup goes through. Values calls the Java values() method and
 * converts the array it returns.
 */
using System;
using Android.Runtime;

namespace Com.Jalvolio.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='TransmissionMode']"
	[global::Android.Runtime.RegisterAttribute ("com/jalvolio/utils/TransmissionMode", DoNotGenerateAcw=true)]
	public sealed class TransmissionMode : global::Java.Lang.Enum {
		/// <summary>
		/// Cached class handle. It starts as IntPtr.Zero and is filled by JNIEnv.FindClass on the
		/// first class_ref access.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/jalvolio/utils/TransmissionMode", ref java_class_handle);
			}
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java object; transfer says whether the wrapper
		/// takes over that reference.
		/// </summary>
		internal TransmissionMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.RegisterAttribute ("DEFAULT")]
		public static global::Com.Jalvolio.Utils.TransmissionMode Default {
			get {
				// IntPtr.Zero marks an ID that is not yet cached, so the JNI field lookup runs
				// until it has succeeded once.
				if (DEFAULT_jfieldId == IntPtr.Zero)
					DEFAULT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEFAULT", "Lcom/jalvolio/utils/TransmissionMode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DEFAULT_jfieldId);
				// The field value is read again on every access; only its field ID is cached.
				// TransferLocalRef hands the local reference to the wrapper so that none is left
				// behind.
				return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.TransmissionMode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr DEFAULT_jfieldId;

		[global::Android.Runtime.RegisterAttribute ("DISABLED")]
		public static global::Com.Jalvolio.Utils.TransmissionMode Disabled {
			get {
				if (DISABLED_jfieldId == IntPtr.Zero)
					DISABLED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DISABLED", "Lcom/jalvolio/utils/TransmissionMode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DISABLED_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.TransmissionMode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr DISABLED_jfieldId;


		[global::Android.Runtime.RegisterAttribute ("NEVER")]
		public static global::Com.Jalvolio.Utils.TransmissionMode Never {
			get {
				if (NEVER_jfieldId == IntPtr.Zero)
					NEVER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NEVER", "Lcom/jalvolio/utils/TransmissionMode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NEVER_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.TransmissionMode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr NEVER_jfieldId;


		[global::Android.Runtime.RegisterAttribute ("PIGGYBACK")]
		public static global::Com.Jalvolio.Utils.TransmissionMode Piggyback {
			get {
				if (PIGGYBACK_jfieldId == IntPtr.Zero)
					PIGGYBACK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PIGGYBACK", "Lcom/jalvolio/utils/TransmissionMode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PIGGYBACK_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.TransmissionMode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr PIGGYBACK_jfieldId;


		[global::Android.Runtime.RegisterAttribute ("WIFIONLY")]
		public static global::Com.Jalvolio.Utils.TransmissionMode Wifionly {
			get {
				if (WIFIONLY_jfieldId == IntPtr.Zero)
					WIFIONLY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WIFIONLY", "Lcom/jalvolio/utils/TransmissionMode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, WIFIONLY_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.TransmissionMode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr WIFIONLY_jfieldId;

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type this binding
		/// maps, for the base class's JNI calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TransmissionMode); }
		}

		static IntPtr id_valueOf_Ljava_lang_String_;

		static IntPtr id_values;
		[global::Android.Runtime.Register ("values", "()[Lcom/jalvolio/utils/TransmissionMode;", "")]
		public static unsafe global::Com.Jalvolio.Utils.TransmissionMode[] Values ()
		{
			// The method ID is cached the same way as the field IDs above.
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/jalvolio/utils/TransmissionMode;");
			try {
				// values() returns a Java array of the constants; GetArray turns it into a managed
				// TransmissionMode[] and takes over the array's local reference.
				return (TransmissionMode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalvolio.Utils.TransmissionMode));
			} finally {
			}
		}
	}
}

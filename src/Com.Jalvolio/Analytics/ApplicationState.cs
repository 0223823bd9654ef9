/*
 * Exposes a Java enum to .NET through JNI, mapping each Java constant to a static property that
 * returns a managed ApplicationState wrapper. Every lookup goes through class_ref, which resolves
 * the Java class and keeps it in java_class_handle. Each property looks up its Java static field
 * ID on first use, stores it in a static field, then reads the field and wraps the returned
 * reference. Values calls the Java static values() method and converts the resulting Java array
 * into a managed array.
 */
using System;
using Android.Runtime;

namespace Com.Jalvolio.Analytics {
	[global::Android.Runtime.RegisterAttribute ("com/jalvolio/analytics/ApplicationState", DoNotGenerateAcw=true)]
	public sealed class ApplicationState : Java.Lang.Enum {

		/// <summary>
		/// Each field ID starts as IntPtr.Zero and is filled on first access to its property, so
		/// later reads skip the lookup.
		/// </summary>
		static IntPtr BACKGROUND_UX_ACTIVE_jfieldId;
		static IntPtr FOREGROUND_jfieldId;
		static IntPtr INACTIVE_jfieldId;

		/// <summary>
		/// Passed by ref to FindClass so the resolved class reference is stored here and reused by
		/// every class_ref read.
		/// </summary>
		internal static new IntPtr java_class_handle;

		/// <summary>
		/// Used by the runtime to wrap an existing Java enum object; transfer tells whether this
		/// wrapper takes over the given reference.
		/// </summary>
		internal ApplicationState (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal static IntPtr class_ref {
			get {
				return global::Android.Runtime.JNIEnv.FindClass ("com/jalvolio/analytics/ApplicationState", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class this binding maps to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ApplicationState); }
		}

		static IntPtr id_values;
		[global::Android.Runtime.RegisterAttribute ("values", "()[Lcom/jalvolio/analytics/ApplicationState;", "")]
		public static unsafe ApplicationState[] Values ()
		{
			// The method ID is fetched once and cached, like the field IDs.
			if (id_values == IntPtr.Zero)
				id_values = global::Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/jalvolio/analytics/ApplicationState;");
			try {
				// TransferLocalRef lets GetArray release the local reference to the Java array
				// once its elements are wrapped.
				return (ApplicationState[]) global::Android.Runtime.JNIEnv.GetArray (global::Android.Runtime.JNIEnv.CallStaticObjectMethod  (class_ref, id_values), global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (ApplicationState));
			} finally {
			}
		}

		static IntPtr id_valueOf_Ljava_lang_String_;

		[global::Android.Runtime.RegisterAttribute ("BACKGROUND_UX_ACTIVE")]
		public static ApplicationState BackgroundUxActive {
			get {
				if (BACKGROUND_UX_ACTIVE_jfieldId == IntPtr.Zero)
					BACKGROUND_UX_ACTIVE_jfieldId = global::Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "BACKGROUND_UX_ACTIVE", "Lcom/jalvolio/analytics/ApplicationState;");
				IntPtr __ret = global::Android.Runtime.JNIEnv.GetStaticObjectField (class_ref, BACKGROUND_UX_ACTIVE_jfieldId);
				// TransferLocalRef hands the local reference returned by GetStaticObjectField to
				// the wrapper, which becomes responsible for releasing it.
				return global::Java.Lang.Object.GetObject<ApplicationState> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("FOREGROUND")]
		public static ApplicationState Foreground {
			get {
				if (FOREGROUND_jfieldId == IntPtr.Zero)
					FOREGROUND_jfieldId = global::Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "FOREGROUND", "Lcom/jalvolio/analytics/ApplicationState;");
				IntPtr __ret = global::Android.Runtime.JNIEnv.GetStaticObjectField (class_ref, FOREGROUND_jfieldId);
				return global::Java.Lang.Object.GetObject<ApplicationState> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("INACTIVE")]
		public static ApplicationState Inactive {
			get {
				if (INACTIVE_jfieldId == IntPtr.Zero)
					INACTIVE_jfieldId = global::Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "INACTIVE", "Lcom/jalvolio/analytics/ApplicationState;");
				IntPtr __ret = global::Android.Runtime.JNIEnv.GetStaticObjectField (class_ref, INACTIVE_jfieldId);
				return global::Java.Lang.Object.GetObject<ApplicationState> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}

using System;
using Android.Runtime;

namespace Com.Jalvolio.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Utils']"
	[global::Android.Runtime.RegisterAttribute ("com/jalvolio/utils/Utils", DoNotGenerateAcw=true)]
	public class Utils : global::Java.Lang.Object {

		/// <summary>
		/// Shared by every member below; resolved lazily on first access.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/jalvolio/utils/Utils", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists, so no new Java instance
		/// is made.
		/// </summary>
		protected Utils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Utils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means the Java side created this object first, so a second Java
			// instance must not be made.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// For a managed subclass, the Java peer of that subclass is built instead of the
				// base Java class, so overrides get called from Java.
				if (GetType () != typeof (Utils)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// The constructor ID is looked up once and cached for later instances.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// These method IDs are declared but nothing in this class reads or assigns them.
		/// </summary>
		static IntPtr id_arrayOfStrings_Ljava_util_List_;

		static IntPtr id_encrypt_Ljava_lang_String_;

		static IntPtr id_getBoolean_Ljava_lang_String_;

		static IntPtr id_getBoolean_Ljava_lang_String_Z;

		static IntPtr id_getInteger_Ljava_lang_String_;

		static IntPtr id_getInteger_Ljava_lang_String_I;

		static IntPtr id_getLong_Ljava_lang_String_;

		static IntPtr id_getLong_Ljava_lang_String_J;

		static IntPtr id_isEmpty_Ljava_lang_String_;

		static IntPtr id_isNotEmpty_Ljava_lang_String_;

		static IntPtr id_mapOfStrings_Ljava_util_Map_;

		static IntPtr id_md5_Ljava_lang_String_;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Utils); }
		}
	}
}

/*
 * Wraps a Java class for managed use, with a public constructor that creates the matching Java
 * object through JNI. class_ref caches the Java class handle. If a managed subclass is being
 * built, the constructor creates a Java instance for that subclass's own type; otherwise it calls
 * the no-argument Java constructor on this class.
 */
using System;
using Android.Runtime;

namespace Com.Jalvolio.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='XMLBuilder']"
	[global::Android.Runtime.RegisterAttribute ("com/jalvolio/utils/XMLBuilder", DoNotGenerateAcw=true)]
	public class XMLBuilder : global::Java.Lang.Object {

		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/jalvolio/utils/XMLBuilder", ref java_class_handle);
			}
		}

		protected XMLBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe XMLBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the wrapper is bound to a Java object, so the
			// constructor stops without creating another.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// A subclass gets a Java instance created from its own managed type, so the Java
				// object matches the derived type rather than XMLBuilder.
				if (GetType () != typeof (XMLBuilder)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// The constructor's method ID is looked up once and cached for later instances.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_generateXMLRequestString_arrayLjava_lang_String_Ljava_lang_String_;

		static IntPtr id_getLabelFromEvent_Ljava_lang_String_Ljava_lang_String_;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (XMLBuilder); }
		}
	}
}

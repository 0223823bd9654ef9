/*
 * Lets C# code create the Java file helper class and call its static methods for listing files and
 * reading cached events. The class reference and the method IDs are looked up on first use and
 * cached in static fields. Results come back as JNI local references, and the managed wrappers
 * take them over.
 */
using System;
using Android.Runtime;

namespace Com.Jalvolio.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='FileUtils']"
	[global::Android.Runtime.Register ("com/jalvolio/utils/FileUtils", DoNotGenerateAcw=true)]
	public class FileUtils : global::Java.Lang.Object {
		/// <summary>
		/// Cached Java class reference, filled by FindClass on first access and reused after that.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/jalvolio/utils/FileUtils", ref java_class_handle);
			}
		}

		/// <summary>
		/// Gives the runtime the Java class that belongs to this wrapper.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		protected override global::System.Type ThresholdType {
			get { return typeof (FileUtils); }
		}

		/// <summary>
		/// Binds a wrapper to a Java object that already exists instead of creating a new one.
		/// </summary>
		protected FileUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
		}
	
		/// <summary>
		/// Cached ID of the Java no-argument constructor.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='FileUtils']/constructor[@name='FileUtils' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public FileUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle set during base construction means a Java object is already bound, so no
			// second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				const string __id = "()V";
				// A managed subclass needs its own Java peer class to be created, so the instance
				// is built from GetType() rather than from this class's constructor ID.
				if (GetType () != typeof (FileUtils)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id);
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");

				// Creates the Java object and passes ownership of its local reference to this
				// wrapper; FinishCreateInstance then runs the Java constructor on it.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
				JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_deleteFile_Lcom_jalvolio_analytics_Core_Ljava_lang_String_;

		static IntPtr id_getFileList_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='FileUtils']/method[@name='getFileList' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		public static global::Java.Util.ArrayList GetFileList (global::Android.Content.Context p0)
		{
			// Static methods use GetStaticMethodID and are called on the class itself, so no
			// virtual-dispatch check is needed.
			if (id_getFileList_Landroid_content_Context_ == IntPtr.Zero)
				id_getFileList_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getFileList", "(Landroid/content/Context;)Ljava/util/ArrayList;");
			try {
				// TransferLocalRef hands the returned local reference to the ArrayList wrapper,
				// which then owns and releases it.
				global::Java.Util.ArrayList __ret = global::Java.Lang.Object.GetObject<global::Java.Util.ArrayList> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getFileList_Landroid_content_Context_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		static IntPtr id_readCachedEvents_Landroid_content_Context_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='FileUtils']/method[@name='readCachedEvents' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		public static unsafe string ReadCachedEvents (global::Android.Content.Context p0, string p1)
		{
			if (id_readCachedEvents_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
				id_readCachedEvents_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "readCachedEvents", "(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;");
			// A null string is passed as a null Java reference. Otherwise a new Java string is
			// created, and its local reference is freed after the call, even when the call throws.
			IntPtr native_p1 = p1 == null ? IntPtr.Zero : JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				// GetString converts the Java result into a .NET string and releases the local
				// reference that the call returned.
				string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_readCachedEvents_Landroid_content_Context_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				if (p1 != null)
					JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static IntPtr id_writeEvent_Lcom_jalvolio_analytics_Core_Ljava_lang_String_ILjava_lang_String_;

	}
}

/*
 * Binds the Java class Census to .NET through JNI. Instance calls the static Java getInstance()
 * and wraps the object it returns. NotifyStart forwards a Context and two strings to the Java
 * notifyStart method. n_NotifyStart is the reverse path: Java calls it, it turns the raw handles
 * into managed objects and then invokes the virtual NotifyStart, so a managed override runs.
 * Method IDs and the callback delegate are built on first use and kept in static fields.
 */
using System;
using System.Text;
using Android.Runtime;
using Android.Content;

namespace Com.Jalvolio.Analytics {
	[global::Android.Runtime.RegisterAttribute ("com/jalvolio/analytics/Census", DoNotGenerateAcw=true)]
	public partial class Census : Java.Lang.Object {

		/// <summary>
		/// Filled by FindClass on first class_ref access and reused after that.
		/// </summary>
		internal static new IntPtr java_class_handle;

		protected Census (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/jalvolio/analytics/Census", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Census); }
		}

		/// <summary>
		/// Cached method ID, set lazily by the Instance getter.
		/// </summary>
		static IntPtr id_getInstance;
		public static unsafe Census Instance {
			[global::Android.Runtime.RegisterAttribute ("getInstance", "()Lcom/jalvolio/analytics/Census;", "GetGetInstanceHandler")]
			get {
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/jalvolio/analytics/Census;");
				try {

					// TransferLocalRef passes the local reference from CallStaticObjectMethod to
					// the wrapper so it is released there.
					return global::Java.Lang.Object.GetObject<Census> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_notifyStart_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the RegisterAttribute on NotifyStart so the runtime can find it; the delegate
		/// is created once and returned on every later call.
		/// </summary>
		static Delegate GetNotifyStart_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_notifyStart_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_notifyStart_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_NotifyStart_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_);
			return cb_notifyStart_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_NotifyStart_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// DoNotTransfer is used for all arguments because the Java caller still owns these
			// references.
			Census __this = global::Java.Lang.Object.GetObject<Census> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.NotifyStart (p0, p1, p2);
		}
#pragma warning restore 0169

		static IntPtr id_notifyStart_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Census']/method[@name='notifyStart' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute ("notifyStart", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "GetNotifyStart_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void NotifyStart (global::Android.Content.Context p0, string p1, string p2)
		{
			if (id_notifyStart_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_notifyStart_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "notifyStart", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V");
			// Each string becomes a new Java local reference that must be freed, which the finally
			// block does.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// Arguments are laid out in the order of the Java signature: Context, then the two
				// strings.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);

				// For an exact Census the normal virtual call is made; for a managed subclass a
				// non-virtual call reaches the Java implementation directly, so the call does not
				// route back into the subclass override through n_NotifyStart.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_notifyStart_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "notifyStart", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V"), __args);
			} finally {
				// Runs even if the Java call throws, so the string references are freed on every
				// path.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}
	}
}

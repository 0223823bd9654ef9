using System;
using Android.Runtime;

namespace Com.Jalvolio.Analytics {
	/// <summary>
	/// <para>Core interface that is used for analytics tracking and manipulating a persistent label.</para>
	/// </summary>
	/// <permission cref="android.Manifest.permission.ACCESS_NETWORK_STATE">android.Manifest.permission.ACCESS_NETWORK_STATE</permission>
	/// <permission cref="android.Manifest.permission.ACCESS_COARSE_LOCATION">android.Manifest.permission.ACCESS_COARSE_LOCATION</permission>
	[global::Android.Runtime.RegisterAttribute("com/jalvolio/analytics/Core", DoNotGenerateAcw=true)]
	public partial class Core : global::Java.Lang.Object {
		/// <summary>
		/// Each Java method here is bound in three parts. There is a lazily built delegate
		/// (cb_...), a static n_... callback that Java invokes when a managed subclass overrides
		/// the method, and a managed member that calls into Java. The handler names appear as
		/// strings in RegisterAttribute, so renaming a Get...Handler method breaks that link
		/// without a compile error.
		/// </summary>
		static Delegate cb_getVersion;
#pragma warning disable 0169
		/// <summary>
		/// This name must match the third argument of the RegisterAttribute on the Version getter,
		/// which is how the runtime finds it. Nothing in C# calls it directly.
		/// </summary>
		static Delegate GetGetVersionHandler ()
		{
			// The delegate is built on first request and reused afterwards. CreateDelegate wraps
			// n_GetVersion so that an exception thrown in managed code is caught at the JNI
			// boundary instead of unwinding through native frames.
			if (cb_getVersion == null)
				cb_getVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVersion);
			return cb_getVersion;
		}

		/// <summary>
		/// Java calls this when getVersion runs on an object that has a managed peer. DoNotTransfer
		/// is used because the JNI caller owns native__this, so wrapping it must not release that
		/// reference.
		/// </summary>
		static IntPtr n_GetVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString builds a new Java string and returns a local reference for the Java caller
			// to use as the method's result.
			return JNIEnv.NewString (__this.Version);
		}
#pragma warning restore 0169

		public virtual unsafe string Version {
			[global::Android.Runtime.RegisterAttribute ("getVersion", "()Ljava/lang/String;", "GetGetVersionHandler")]
			get {
				// The method ID is looked up once and kept, since a JNI method ID stays valid
				// while the class is loaded. The subclass branch below looks up its ID again on
				// every call.
				if (id_getVersion == IntPtr.Zero)
					id_getVersion = JNIEnv.GetMethodID (class_ref, "getVersion", "()Ljava/lang/String;");
				try {

					// An exact type match means this is a plain Core, so a virtual JNI call
					// through the cached ID is used. A managed subclass instead gets a nonvirtual
					// call on ThresholdClass, so Java's getVersion body runs. A virtual call there
					// could reach the subclass's Java peer, which forwards back to the managed
					// override, and an override that calls this base getter would then loop.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getVersion), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getVisitorId;
#pragma warning disable 0169
		/// <summary>
		/// This name must match the string in the RegisterAttribute on the VisitorId getter.
		/// </summary>
		static Delegate GetGetVisitorIdHandler ()
		{
			if (cb_getVisitorId == null)
				cb_getVisitorId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVisitorId);
			return cb_getVisitorId;
		}

		/// <summary>
		/// As with n_GetVersion, the caller owns native__this. The result goes back as a new local
		/// Java string.
		/// </summary>
		static IntPtr n_GetVisitorId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.VisitorId);
		}
#pragma warning restore 0169

		public virtual unsafe string VisitorId {
			[global::Android.Runtime.RegisterAttribute ("getVisitorId", "()Ljava/lang/String;", "GetGetVisitorIdHandler")]
			get {
				if (id_getVisitorId == IntPtr.Zero)
					id_getVisitorId = JNIEnv.GetMethodID (class_ref, "getVisitorId", "()Ljava/lang/String;");
				try {

					// This is the same split as the Version getter. The nonvirtual path keeps a
					// subclass override of VisitorId from being re-entered through Java.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getVisitorId), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVisitorId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_a;
#pragma warning disable 0169
		static Delegate GetAHandler ()
		{
			if (cb_a == null)
				cb_a = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_A);
			return cb_a;
		}

		static void n_A (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.A ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='a' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("a", "()V", "GetAHandler")]
		protected virtual unsafe void A ()
		{
			// The ID for Java's "a" with signature ()V is cached on first use. Other overloads
			// named "a" have different signatures and need their own IDs.
			if (id_a == IntPtr.Zero)
				id_a = JNIEnv.GetMethodID (class_ref, "a", "()V");
			try {

				// The exact-type test works as in Version. A subclass that overrides A and calls
				// base still reaches Java's "a" without recursing.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_a);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "()V"));
			} finally {
			}
		}

		static Delegate cb_a_Landroid_content_Context_Lcom_jalvolio_utils_Storage_;
#pragma warning disable 0169
		static Delegate GetA_Landroid_content_Context_Lcom_jalvolio_utils_Storage_Handler ()
		{
			if (cb_a_Landroid_content_Context_Lcom_jalvolio_utils_Storage_ == null)
				cb_a_Landroid_content_Context_Lcom_jalvolio_utils_Storage_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_A_Landroid_content_Context_Lcom_jalvolio_utils_Storage_);
			return cb_a_Landroid_content_Context_Lcom_jalvolio_utils_Storage_;
		}

		static IntPtr n_A_Landroid_content_Context_Lcom_jalvolio_utils_Storage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// Both arguments are wrapped with DoNotTransfer because the JNI caller keeps ownership
			// of them. The returned Core is converted to a new local reference for Java.
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvolio.Utils.Storage p1 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.Storage> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvolio.Analytics.Core __ret = __this.A (p0, p1);
			// ToLocalJniHandle produces a reference that the Java caller owns once this callback
			// returns.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		static Delegate cb_a_Z;
#pragma warning disable 0169
		static Delegate GetA_ZHandler ()
		{
			if (cb_a_Z == null)
				cb_a_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_A_Z);
			return cb_a_Z;
		}

		static void n_A_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// The boolean is passed through unchanged. Only the object handle needs resolving.
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.A (p0);
		}
#pragma warning restore 0169

		static Delegate cb_a_Lcom_jalvolio_analytics_ApplicationState_;
#pragma warning disable 0169
		static Delegate GetA_Lcom_jalvolio_analytics_ApplicationState_Handler ()
		{
			if (cb_a_Lcom_jalvolio_analytics_ApplicationState_ == null)
				cb_a_Lcom_jalvolio_analytics_ApplicationState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_A_Lcom_jalvolio_analytics_ApplicationState_);
			return cb_a_Lcom_jalvolio_analytics_ApplicationState_;
		}

		static void n_A_Lcom_jalvolio_analytics_ApplicationState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The ApplicationState handle is wrapped without taking ownership from the JNI caller.
			global::Com.Jalvolio.Analytics.ApplicationState p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.ApplicationState> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.A (p0);
		}
#pragma warning restore 0169

		static Delegate cb_a_Lcom_jalvolio_analytics_ApplicationState_Lcom_jalvolio_analytics_ApplicationState_;
#pragma warning disable 0169
		static Delegate GetA_Lcom_jalvolio_analytics_ApplicationState_Lcom_jalvolio_analytics_ApplicationState_Handler ()
		{
			if (cb_a_Lcom_jalvolio_analytics_ApplicationState_Lcom_jalvolio_analytics_ApplicationState_ == null)
				cb_a_Lcom_jalvolio_analytics_ApplicationState_Lcom_jalvolio_analytics_ApplicationState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_A_Lcom_jalvolio_analytics_ApplicationState_Lcom_jalvolio_analytics_ApplicationState_);
			return cb_a_Lcom_jalvolio_analytics_ApplicationState_Lcom_jalvolio_analytics_ApplicationState_;
		}

		static void n_A_Lcom_jalvolio_analytics_ApplicationState_Lcom_jalvolio_analytics_ApplicationState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both ApplicationState handles remain owned by the caller. The override receives them
			// as wrappers.
			global::Com.Jalvolio.Analytics.ApplicationState p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.ApplicationState> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvolio.Analytics.ApplicationState p1 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.ApplicationState> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.A (p0, p1);
		}
#pragma warning restore 0169

		static Delegate cb_a_Lcom_jalvolio_analytics_SessionState_;
#pragma warning disable 0169
		static Delegate GetA_Lcom_jalvolio_analytics_SessionState_Handler ()
		{
			if (cb_a_Lcom_jalvolio_analytics_SessionState_ == null)
				cb_a_Lcom_jalvolio_analytics_SessionState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_A_Lcom_jalvolio_analytics_SessionState_);
			return cb_a_Lcom_jalvolio_analytics_SessionState_;
		}

		static void n_A_Lcom_jalvolio_analytics_SessionState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The SessionState handle is wrapped without taking ownership from the JNI caller.
			global::Com.Jalvolio.Analytics.SessionState p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.SessionState> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.A (p0);
		}
#pragma warning restore 0169

		static Delegate cb_a_Lcom_jalvolio_analytics_SessionState_Lcom_jalvolio_analytics_SessionState_;
#pragma warning disable 0169
		static Delegate GetA_Lcom_jalvolio_analytics_SessionState_Lcom_jalvolio_analytics_SessionState_Handler ()
		{
			if (cb_a_Lcom_jalvolio_analytics_SessionState_Lcom_jalvolio_analytics_SessionState_ == null)
				cb_a_Lcom_jalvolio_analytics_SessionState_Lcom_jalvolio_analytics_SessionState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_A_Lcom_jalvolio_analytics_SessionState_Lcom_jalvolio_analytics_SessionState_);
			return cb_a_Lcom_jalvolio_analytics_SessionState_Lcom_jalvolio_analytics_SessionState_;
		}

		static void n_A_Lcom_jalvolio_analytics_SessionState_Lcom_jalvolio_analytics_SessionState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both SessionState handles remain owned by the caller. The override receives them as
			// wrappers.
			global::Com.Jalvolio.Analytics.SessionState p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.SessionState> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvolio.Analytics.SessionState p1 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.SessionState> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.A (p0, p1);
		}
#pragma warning restore 0169

		static Delegate cb_a_Lcom_jalvolio_applications_EventType_Ljava_util_HashMap_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetA_Lcom_jalvolio_applications_EventType_Ljava_util_HashMap_Ljava_lang_String_Handler ()
		{
			if (cb_a_Lcom_jalvolio_applications_EventType_Ljava_util_HashMap_Ljava_lang_String_ == null)
				cb_a_Lcom_jalvolio_applications_EventType_Ljava_util_HashMap_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_A_Lcom_jalvolio_applications_EventType_Ljava_util_HashMap_Ljava_lang_String_);
			return cb_a_Lcom_jalvolio_applications_EventType_Ljava_util_HashMap_Ljava_lang_String_;
		}

		/// <summary>
		/// Java passes three handles: an EventType, a HashMap of strings and a String. Each is
		/// wrapped without taking ownership.
		/// </summary>
		static IntPtr n_A_Lcom_jalvolio_applications_EventType_Ljava_util_HashMap_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvolio.Applications.EventType p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Applications.EventType> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The HashMap is wrapped as a JavaDictionary over the Java map rather than copied.
			// Changes the managed override makes through p1 therefore land in the Java map the
			// caller passed.
			global::System.Collections.Generic.IDictionary<string, string> p1 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java string into a managed string. DoNotTransfer leaves the
			// caller's reference in place.
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object __ret = __this.A (p0, p1, p2);
			// The managed result, whatever Java.Lang.Object subtype it is, goes back to Java as a
			// local reference.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		static Delegate cb_a_Lcom_jalvolio_utils_Storage_;
#pragma warning disable 0169
		static Delegate GetA_Lcom_jalvolio_utils_Storage_Handler ()
		{
			if (cb_a_Lcom_jalvolio_utils_Storage_ == null)
				cb_a_Lcom_jalvolio_utils_Storage_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_A_Lcom_jalvolio_utils_Storage_);
			return cb_a_Lcom_jalvolio_utils_Storage_;
		}

		static void n_A_Lcom_jalvolio_utils_Storage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Storage handle is wrapped without taking ownership from the JNI caller.
			global::Com.Jalvolio.Utils.Storage p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.Storage> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.A (p0);
		}
#pragma warning restore 0169

		static Delegate cb_allowLiveTransmission_Lcom_jalvolio_utils_TransmissionMode_Z;
#pragma warning disable 0169
		static Delegate GetAllowLiveTransmission_Lcom_jalvolio_utils_TransmissionMode_ZHandler ()
		{
			if (cb_allowLiveTransmission_Lcom_jalvolio_utils_TransmissionMode_Z == null)
				cb_allowLiveTransmission_Lcom_jalvolio_utils_TransmissionMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_AllowLiveTransmission_Lcom_jalvolio_utils_TransmissionMode_Z);
			return cb_allowLiveTransmission_Lcom_jalvolio_utils_TransmissionMode_Z;
		}

		/// <summary>
		/// The boolean arrives as a plain bool and needs no conversion. Only the TransmissionMode
		/// handle has to be wrapped.
		/// </summary>
		static void n_AllowLiveTransmission_Lcom_jalvolio_utils_TransmissionMode_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvolio.Utils.TransmissionMode p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.TransmissionMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AllowLiveTransmission (p0, p1);
		}
#pragma warning restore 0169

		static Delegate cb_allowOfflineTransmission_Lcom_jalvolio_utils_TransmissionMode_Z;
#pragma warning disable 0169
		static Delegate GetAllowOfflineTransmission_Lcom_jalvolio_utils_TransmissionMode_ZHandler ()
		{
			if (cb_allowOfflineTransmission_Lcom_jalvolio_utils_TransmissionMode_Z == null)
				cb_allowOfflineTransmission_Lcom_jalvolio_utils_TransmissionMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_AllowOfflineTransmission_Lcom_jalvolio_utils_TransmissionMode_Z);
			return cb_allowOfflineTransmission_Lcom_jalvolio_utils_TransmissionMode_Z;
		}

		/// <summary>
		/// This has the same shape as the live-transmission callback: the TransmissionMode handle
		/// is wrapped and the bool is passed straight through.
		/// </summary>
		static void n_AllowOfflineTransmission_Lcom_jalvolio_utils_TransmissionMode_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvolio.Utils.TransmissionMode p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.TransmissionMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AllowOfflineTransmission (p0, p1);
		}
#pragma warning restore 0169

		static Delegate cb_b;
#pragma warning disable 0169
		static Delegate GetBHandler ()
		{
			if (cb_b == null)
				cb_b = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_B);
			return cb_b;
		}

		static IntPtr n_B (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A Storage returned by a managed override of B goes back to Java as a new local
			// reference.
			global::Com.Jalvolio.Utils.Storage __ret = __this.B ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='b' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("b", "()Lcom/jalvolio/utils/Storage;", "GetBHandler")]
		protected virtual unsafe global::Com.Jalvolio.Utils.Storage B ()
		{
			// The signature string must match Java's return type exactly, or GetMethodID finds no
			// method.
			if (id_b == IntPtr.Zero)
				id_b = JNIEnv.GetMethodID (class_ref, "b", "()Lcom/jalvolio/utils/Storage;");
			try {

				// TransferLocalRef frees the local reference from the call once GetObject has
				// wrapped it, so the returned Storage does not leak a JNI local slot. The same
				// applies to every TransferLocalRef result in this class.
				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.Storage> (JNIEnv.CallObjectMethod (Handle, id_b), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.Storage> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "()Lcom/jalvolio/utils/Storage;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_b_Z;
#pragma warning disable 0169
		static Delegate GetB_ZHandler ()
		{
			if (cb_b_Z == null)
				cb_b_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_B_Z);
			return cb_b_Z;
		}

		static void n_B_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.B (p0);
		}
#pragma warning restore 0169

		static Delegate cb_b_Lcom_jalvolio_analytics_ApplicationState_;
#pragma warning disable 0169
		static Delegate GetB_Lcom_jalvolio_analytics_ApplicationState_Handler ()
		{
			if (cb_b_Lcom_jalvolio_analytics_ApplicationState_ == null)
				cb_b_Lcom_jalvolio_analytics_ApplicationState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_B_Lcom_jalvolio_analytics_ApplicationState_);
			return cb_b_Lcom_jalvolio_analytics_ApplicationState_;
		}

		static void n_B_Lcom_jalvolio_analytics_ApplicationState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvolio.Analytics.ApplicationState p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.ApplicationState> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.B (p0);
		}
#pragma warning restore 0169

		static Delegate cb_b_Lcom_jalvolio_analytics_SessionState_;
#pragma warning disable 0169
		static Delegate GetB_Lcom_jalvolio_analytics_SessionState_Handler ()
		{
			if (cb_b_Lcom_jalvolio_analytics_SessionState_ == null)
				cb_b_Lcom_jalvolio_analytics_SessionState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_B_Lcom_jalvolio_analytics_SessionState_);
			return cb_b_Lcom_jalvolio_analytics_SessionState_;
		}

		static void n_B_Lcom_jalvolio_analytics_SessionState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvolio.Analytics.SessionState p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.SessionState> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.B (p0);
		}
#pragma warning restore 0169

		static Delegate cb_c;
#pragma warning disable 0169
		static Delegate GetCHandler ()
		{
			if (cb_c == null)
				cb_c = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_C);
			return cb_c;
		}

		static IntPtr n_C (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A DispatchQueue returned by a managed override of C goes back to Java as a new local
			// reference.
			global::Com.Jalvolio.Utils.DispatchQueue __ret = __this.C ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='c' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("c", "()Lcom/jalvolio/utils/DispatchQueue;", "GetCHandler")]
		[global::System.Obsolete (@"deprecated")]
		protected virtual unsafe global::Com.Jalvolio.Utils.DispatchQueue C ()
		{
			// C carries the Obsolete attribute, so managed callers get a compiler warning. The
			// Java call itself is made the same way as the other members.
			if (id_c == IntPtr.Zero)
				id_c = JNIEnv.GetMethodID (class_ref, "c", "()Lcom/jalvolio/utils/DispatchQueue;");
			try {

				// The exact-type test works as in Version. A subclass override of C that calls
				// base reaches Java's "c" without recursing.
				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.DispatchQueue> (JNIEnv.CallObjectMethod (Handle, id_c), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.DispatchQueue> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "c", "()Lcom/jalvolio/utils/DispatchQueue;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_d;
#pragma warning disable 0169
		static Delegate GetDHandler ()
		{
			if (cb_d == null)
				cb_d = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_D);
			return cb_d;
		}

		static IntPtr n_D (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A TaskExecutor returned by a managed override of D goes back to Java as a new local
			// reference.
			global::Com.Jalvolio.Utils.Task.TaskExecutor __ret = __this.D ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='d' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("d", "()Lcom/jalvolio/utils/task/TaskExecutor;", "GetDHandler")]
		protected virtual unsafe global::Com.Jalvolio.Utils.Task.TaskExecutor D ()
		{
			if (id_d == IntPtr.Zero)
				id_d = JNIEnv.GetMethodID (class_ref, "d", "()Lcom/jalvolio/utils/task/TaskExecutor;");
			try {

				// The exact-type test works as in Version. The TaskExecutor result is wrapped and
				// its local reference is then released.
				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.Task.TaskExecutor> (JNIEnv.CallObjectMethod (Handle, id_d), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.Task.TaskExecutor> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "d", "()Lcom/jalvolio/utils/task/TaskExecutor;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_d_Z;
#pragma warning disable 0169
		static Delegate GetD_ZHandler ()
		{
			if (cb_d_Z == null)
				cb_d_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_D_Z);
			return cb_d_Z;
		}

		static void n_D_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.D (p0);
		}
#pragma warning restore 0169

		static Delegate cb_disableAutoUpdate;
#pragma warning disable 0169
		static Delegate GetDisableAutoUpdateHandler ()
		{
			if (cb_disableAutoUpdate == null)
				cb_disableAutoUpdate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DisableAutoUpdate);
			return cb_disableAutoUpdate;
		}

		static void n_DisableAutoUpdate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DisableAutoUpdate ();
		}
#pragma warning restore 0169

		/// <summary>
		/// GetDisableAutoUpdateHandler must keep the name given here, because the runtime resolves
		/// the override callback from this string.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("disableAutoUpdate", "()V", "GetDisableAutoUpdateHandler")]
		public virtual unsafe void DisableAutoUpdate ()
		{
			// The method ID is cached on first call. The subclass branch below looks it up each
			// time.
			if (id_disableAutoUpdate == IntPtr.Zero)
				id_disableAutoUpdate = JNIEnv.GetMethodID (class_ref, "disableAutoUpdate", "()V");
			try {

				// The exact-type test works as in Version. A subclass override that calls base
				// reaches Java's disableAutoUpdate without recursing.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_disableAutoUpdate);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "disableAutoUpdate", "()V"));
			} finally {
			}
		}

		static Delegate cb_e;
#pragma warning disable 0169
		static Delegate GetEHandler ()
		{
			if (cb_e == null)
				cb_e = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_E);
			return cb_e;
		}

		static IntPtr n_E (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A MeasurementDispatcher returned by a managed override of E goes back to Java as a
			// new local reference.
			global::Com.Jalvolio.Measurement.MeasurementDispatcher __ret = __this.E ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='e' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("e", "()Lcom/jalvolio/measurement/MeasurementDispatcher;", "GetEHandler")]
		protected virtual unsafe global::Com.Jalvolio.Measurement.MeasurementDispatcher E ()
		{
			if (id_e == IntPtr.Zero)
				id_e = JNIEnv.GetMethodID (class_ref, "e", "()Lcom/jalvolio/measurement/MeasurementDispatcher;");
			try {

				// The exact-type test works as in Version. The MeasurementDispatcher result is
				// wrapped and its local reference is then released.
				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Measurement.MeasurementDispatcher> (JNIEnv.CallObjectMethod (Handle, id_e), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Measurement.MeasurementDispatcher> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "e", "()Lcom/jalvolio/measurement/MeasurementDispatcher;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_enableAutoUpdate_IZZ;
#pragma warning disable 0169
		static Delegate GetEnableAutoUpdate_IZZHandler ()
		{
			if (cb_enableAutoUpdate_IZZ == null)
				cb_enableAutoUpdate_IZZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, bool, bool>) n_EnableAutoUpdate_IZZ);
			return cb_enableAutoUpdate_IZZ;
		}

		/// <summary>
		/// An int and two booleans arrive as plain values, so only native__this has to be resolved
		/// to its managed peer.
		/// </summary>
		static void n_EnableAutoUpdate_IZZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1, bool p2)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableAutoUpdate (p0, p1, p2);
		}
#pragma warning restore 0169

		static Delegate cb_f;
#pragma warning disable 0169
		static Delegate GetFHandler ()
		{
			if (cb_f == null)
				cb_f = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_F);
			return cb_f;
		}

		static IntPtr n_F (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A DispatchQueue returned by a managed override of F goes back to Java as a new local
			// reference.
			global::Com.Jalvolio.Utils.DispatchQueue __ret = __this.F ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169
	}
}

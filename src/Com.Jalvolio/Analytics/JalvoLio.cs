/*
 * Exposes the Java class com/jalvolio/analytics/jalvoLio to managed code by forwarding each member
 * over JNI. Every member takes the same path: on first use it looks up its JNI method ID against
 * the class reference from class_ref and caches it in a static field, then turns managed arguments
 * into JNI values or local references, invokes the Java method, converts the result back and
 * releases the local references it made. Apart from the one instance property and the
 * constructors, all members are static. No value read or written here is kept on the managed side;
 * the only managed state is the cached class handle and method IDs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
namespace Com.Jalvolio.Analytics {


	/// <summary>
	/// DoNotGenerateAcw tells the Android build not to emit a Java wrapper for this type, so the
	/// managed class binds to the existing Java class at the registered path; that path must match
	/// the Java class name exactly, including its case.
	/// </summary>
	[Register ("com/jalvolio/analytics/jalvoLio", DoNotGenerateAcw = true)]
	public class JalvoLio : global::Java.Lang.Object {

		/// <summary>
		/// Cached JNI method ID for the instance getter; IntPtr.Zero means it has not been resolved
		/// yet, and the first read of the property fills it in.
		/// </summary>
		static IntPtr id_isAutoUpdateEnabled;
		public virtual bool IsAutoUpdateEnabled {
			[Register ("isAutoUpdateEnabled", "()Z", "GetIsAutoUpdateEnabledHandler")]
			get {
				// The method ID is looked up only once per process; after that every call reuses
				// it, since a JNI method ID stays valid as long as its class is loaded.
				if (id_isAutoUpdateEnabled == IntPtr.Zero)
					id_isAutoUpdateEnabled = JNIEnv.GetMethodID (class_ref, "isAutoUpdateEnabled", "()Z");
				try {
					// When the runtime type is exactly JalvoLio, a virtual call lets Java dispatch
					// to any Java-side override. For a managed subclass, a nonvirtual call on the
					// Java class is used instead, so the Java implementation runs rather than
					// re-entering the managed override through the callback.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isAutoUpdateEnabled);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isAutoUpdateEnabled", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the delegate that Java uses to call into n_IsAutoUpdateEnabled; it is built once
		/// and kept in a static field so the delegate stays alive while native code may still call
		/// it.
		/// </summary>
		private static Delegate cb_isAutoUpdateEnabled;
		/// <summary>
		/// Named in the Register attribute of IsAutoUpdateEnabled, so the runtime can look it up by
		/// name when a Java-side call has to reach a managed override of the property.
		/// </summary>
		private static Delegate GetIsAutoUpdateEnabledHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps the static callback so that managed exceptions
			// raised inside it are handled before control returns to Java.
			if (cb_isAutoUpdateEnabled == null)
				cb_isAutoUpdateEnabled = JNINativeWrapper.CreateDelegate ((Func <IntPtr, IntPtr, bool>) n_IsAutoUpdateEnabled);
			return cb_isAutoUpdateEnabled;
		}

		/// <summary>
		/// Entry point for Java calling isAutoUpdateEnabled on an object whose peer is a managed
		/// subclass; jnienv is the calling thread's JNI environment and native__this is the Java
		/// object.
		/// </summary>
		static bool n_IsAutoUpdateEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the JNI reference belongs to the caller and must not
			// be released by the managed wrapper; GetObject returns the existing managed peer for
			// that Java object.
			global::Com.Jalvolio.Analytics.JalvoLio __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.JalvoLio> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reading the virtual property here dispatches to the managed override; for a managed
			// subclass, the base getter then makes a nonvirtual call, so the chain ends in the
			// Java implementation instead of looping.
			return __this.IsAutoUpdateEnabled;
		}

#pragma warning restore 0169
		/// <summary>
		/// Cached handle to the Java class; it starts as IntPtr.Zero and is filled in by the first
		/// read of class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass resolves the class by its JNI name on the first call and stores the
				// handle in java_class_handle through the ref argument, so later reads return the
				// stored handle without another lookup.
				return JNIEnv.FindClass ("com/jalvolio/analytics/jalvoLio", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used by the base class and by IsAutoUpdateEnabled as the Java class for nonvirtual calls
		/// from managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() to tell whether the object is exactly JalvoLio or a managed
		/// subclass; the two cases use different call paths in the getter and in the constructor.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (JalvoLio); }
		}

		/// <summary>
		/// Wraps an existing Java object without creating a new one; transfer decides whether this
		/// wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected JalvoLio (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the Java no-argument constructor; it is only used for exact JalvoLio
		/// instances, because a subclass is created through its own Java type.
		/// </summary>
		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public JalvoLio () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object already exists and this managed peer was
			// created for it, so creating a second Java instance must be avoided.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object has to be created from the subclass's
				// own Java type, so its overrides are reachable from Java; the base constructor ID
				// cannot be used for that.
				if (GetType () != typeof (JalvoLio)) {
					// StartCreateInstance returns a local reference; TransferLocalRef hands it to
					// SetHandle, which takes ownership of it for this object.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// The Java constructor runs only in this second step, after the managed peer
					// has its handle, so callbacks made from the Java constructor can find the
					// managed object.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Only the exact JalvoLio type reaches this point, so the cached constructor ID of
				// the base Java class is valid.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Same two-step creation as above, but against the base Java class and its cached
				// constructor ID.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_getAppName;
		/// <summary>
		/// Reads a static string from Java; there is no property setter, and the value is written
		/// through AppName_set instead.
		/// </summary>
		public static string AppName {
			[Register ("getAppName", "()Ljava/lang/String;", "GetGetAppNameHandler")]
			get {
				if (id_getAppName == IntPtr.Zero)
					id_getAppName = JNIEnv.GetStaticMethodID (class_ref, "getAppName", "()Ljava/lang/String;");
				try {
					// GetString turns the returned Java string into a managed string and, under
					// TransferLocalRef, releases the local reference; a null Java result gives a
					// null managed string.
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getAppName), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_isAutoStartEnabled;
		/// <summary>
		/// Static read-only property; AutoStartEnabled_set is the matching write method.
		/// </summary>
		public static bool AutoStartEnabled {
			[Register ("isAutoStartEnabled", "()Z", "GetIsAutoStartEnabledHandler")]
			get {
				if (id_isAutoStartEnabled == IntPtr.Zero)
					id_isAutoStartEnabled = JNIEnv.GetStaticMethodID (class_ref, "isAutoStartEnabled", "()Z");
				try {
					// The Java boolean comes back as a managed bool directly, without any handle
					// to release.
					return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isAutoStartEnabled);
				} finally {
				}
			}
		}

		static IntPtr id_getAutoStartLabels;
		/// <summary>
		/// Reads the Java HashMap of auto-start labels and returns it as an IDictionary&lt;string,
		/// string&gt;.
		/// </summary>
		public static global::System.Collections.Generic.IDictionary<string, string> AutoStartLabels {
			[Register ("getAutoStartLabels", "()Ljava/util/HashMap;", "GetGetAutoStartLabelsHandler")]
			get {
				if (id_getAutoStartLabels == IntPtr.Zero)
					id_getAutoStartLabels = JNIEnv.GetStaticMethodID (class_ref, "getAutoStartLabels", "()Ljava/util/HashMap;");
				try {
					// FromJniHandle wraps the returned map handle in a JavaDictionary and, with
					// TransferLocalRef, takes over the local reference, so nothing is left for
					// this method to delete.
					return JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_getAutoStartLabels), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getCacheFlushingInterval;
		/// <summary>
		/// The Java signature returns a long (J), so the value arrives as a 64-bit managed long.
		/// </summary>
		public static long CacheFlushingInterval {
			[Register ("getCacheFlushingInterval", "()J", "GetGetCacheFlushingIntervalHandler")]
			get {
				if (id_getCacheFlushingInterval == IntPtr.Zero)
					id_getCacheFlushingInterval = JNIEnv.GetStaticMethodID (class_ref, "getCacheFlushingInterval", "()J");
				try {
					// Called on class_ref because the Java method is static; no instance or Handle
					// is needed.
					return JNIEnv.CallStaticLongMethod  (class_ref, id_getCacheFlushingInterval);
				} finally {
				}
			}
		}

		static IntPtr id_getCacheMaxBatchFiles;
		/// <summary>
		/// Returns a Java int, read with CallStaticIntMethod; the matching setter is
		/// CacheMaxBatchFiles_set.
		/// </summary>
		public static int CacheMaxBatchFiles {
			[Register ("getCacheMaxBatchFiles", "()I", "GetGetCacheMaxBatchFilesHandler")]
			get {
				if (id_getCacheMaxBatchFiles == IntPtr.Zero)
					id_getCacheMaxBatchFiles = JNIEnv.GetStaticMethodID (class_ref, "getCacheMaxBatchFiles", "()I");
				try {
					return JNIEnv.CallStaticIntMethod  (class_ref, id_getCacheMaxBatchFiles);
				} finally {
				}
			}
		}

		static IntPtr id_getCacheMaxFlushesInARow;
		/// <summary>
		/// Read-only here; CacheMaxFlushesInARow_set passes a new value to Java.
		/// </summary>
		public static int CacheMaxFlushesInARow {
			[Register ("getCacheMaxFlushesInARow", "()I", "GetGetCacheMaxFlushesInARowHandler")]
			get {
				if (id_getCacheMaxFlushesInARow == IntPtr.Zero)
					id_getCacheMaxFlushesInARow = JNIEnv.GetStaticMethodID (class_ref, "getCacheMaxFlushesInARow", "()I");
				try {
					return JNIEnv.CallStaticIntMethod  (class_ref, id_getCacheMaxFlushesInARow);
				} finally {
				}
			}
		}

		static IntPtr id_getCacheMaxMeasurements;
		/// <summary>
		/// Returns the Java int as is; no range check is done on the managed side, here or in
		/// CacheMaxMeasurements_set.
		/// </summary>
		public static int CacheMaxMeasurements {
			[Register ("getCacheMaxMeasurements", "()I", "GetGetCacheMaxMeasurementsHandler")]
			get {
				if (id_getCacheMaxMeasurements == IntPtr.Zero)
					id_getCacheMaxMeasurements = JNIEnv.GetStaticMethodID (class_ref, "getCacheMaxMeasurements", "()I");
				try {
					return JNIEnv.CallStaticIntMethod  (class_ref, id_getCacheMaxMeasurements);
				} finally {
				}
			}
		}

		static IntPtr id_getCacheMeasurementExpiry;
		/// <summary>
		/// The getter returns a Java long, while CacheMeasurementExpiry_set takes an int; a value
		/// written through the setter is widened when it is read back.
		/// </summary>
		public static long CacheMeasurementExpiry {
			[Register ("getCacheMeasurementExpiry", "()J", "GetGetCacheMeasurementExpiryHandler")]
			get {
				if (id_getCacheMeasurementExpiry == IntPtr.Zero)
					id_getCacheMeasurementExpiry = JNIEnv.GetStaticMethodID (class_ref, "getCacheMeasurementExpiry", "()J");
				try {
					return JNIEnv.CallStaticLongMethod  (class_ref, id_getCacheMeasurementExpiry);
				} finally {
				}
			}
		}

		static IntPtr id_getCacheMinutesToRetry;
		/// <summary>
		/// Returns a long, whereas CacheMinutesToRetry_set takes an int, as with the expiry pair.
		/// </summary>
		public static long CacheMinutesToRetry {
			[Register ("getCacheMinutesToRetry", "()J", "GetGetCacheMinutesToRetryHandler")]
			get {
				if (id_getCacheMinutesToRetry == IntPtr.Zero)
					id_getCacheMinutesToRetry = JNIEnv.GetStaticMethodID (class_ref, "getCacheMinutesToRetry", "()J");
				try {
					return JNIEnv.CallStaticLongMethod  (class_ref, id_getCacheMinutesToRetry);
				} finally {
				}
			}
		}

		static IntPtr id_getCore;
		/// <summary>
		/// Returns a managed wrapper of type Core for the Java object that getCore returns.
		/// </summary>
		public static global::Com.Jalvolio.Analytics.Core Core {
			[Register ("getCore", "()Lcom/jalvolio/analytics/Core;", "GetGetCoreHandler")]
			get {
				if (id_getCore == IntPtr.Zero)
					id_getCore = JNIEnv.GetStaticMethodID (class_ref, "getCore", "()Lcom/jalvolio/analytics/Core;");
				try {
					// GetObject reuses a registered managed peer when one exists for the Java
					// object, or builds a wrapper for it; TransferLocalRef releases the local
					// reference returned by the call.
					return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getCore), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getCustomerC2;
		/// <summary>
		/// String getter; CustomerC2_set writes the value.
		/// </summary>
		public static string CustomerC2 {
			[Register ("getCustomerC2", "()Ljava/lang/String;", "GetGetCustomerC2Handler")]
			get {
				if (id_getCustomerC2 == IntPtr.Zero)
					id_getCustomerC2 = JNIEnv.GetStaticMethodID (class_ref, "getCustomerC2", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getCustomerC2), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_isEnabled;
		/// <summary>
		/// Backed by the Java method isEnabled; the write counterpart is Enabled_set.
		/// </summary>
		public static bool Enabled {
			[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
			get {
				if (id_isEnabled == IntPtr.Zero)
					id_isEnabled = JNIEnv.GetStaticMethodID (class_ref, "isEnabled", "()Z");
				try {
					return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isEnabled);
				} finally {
				}
			}
		}

		static IntPtr id_getErrorHandlingEnabled;
		/// <summary>
		/// Backed by getErrorHandlingEnabled rather than an is-prefixed name; the matching setter
		/// is ErrorHandlingEnabled_set.
		/// </summary>
		public static bool ErrorHandlingEnabled {
			[Register ("getErrorHandlingEnabled", "()Z", "GetGetErrorHandlingEnabledHandler")]
			get {
				if (id_getErrorHandlingEnabled == IntPtr.Zero)
					id_getErrorHandlingEnabled = JNIEnv.GetStaticMethodID (class_ref, "getErrorHandlingEnabled", "()Z");
				try {
					return JNIEnv.CallStaticBooleanMethod  (class_ref, id_getErrorHandlingEnabled);
				} finally {
				}
			}
		}

		static IntPtr id_getGenesis;
		/// <summary>
		/// Returns the Java long from getGenesis; there is no matching setter among these members.
		/// </summary>
		public static long Genesis {
			[Register ("getGenesis", "()J", "GetGetGenesisHandler")]
			get {
				if (id_getGenesis == IntPtr.Zero)
					id_getGenesis = JNIEnv.GetStaticMethodID (class_ref, "getGenesis", "()J");
				try {
					return JNIEnv.CallStaticLongMethod  (class_ref, id_getGenesis);
				} finally {
				}
			}
		}

		static IntPtr id_isKeepAliveEnabled;
		/// <summary>
		/// Boolean read of the keep-alive flag; KeepAliveEnabled_set changes it.
		/// </summary>
		public static bool KeepAliveEnabled {
			[Register ("isKeepAliveEnabled", "()Z", "GetIsKeepAliveEnabledHandler")]
			get {
				if (id_isKeepAliveEnabled == IntPtr.Zero)
					id_isKeepAliveEnabled = JNIEnv.GetStaticMethodID (class_ref, "isKeepAliveEnabled", "()Z");
				try {
					return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isKeepAliveEnabled);
				} finally {
				}
			}
		}

		static IntPtr id_getLabels;
		/// <summary>
		/// Like AutoStartLabels but for getLabels; Labels_set and SetLabel write to it on the Java
		/// side.
		/// </summary>
		public static global::System.Collections.Generic.IDictionary<string, string> Labels {
			[Register ("getLabels", "()Ljava/util/HashMap;", "GetGetLabelsHandler")]
			get {
				if (id_getLabels == IntPtr.Zero)
					id_getLabels = JNIEnv.GetStaticMethodID (class_ref, "getLabels", "()Ljava/util/HashMap;");
				try {
					// The wrapper takes ownership of the local reference, so it must not be
					// deleted afterwards.
					return JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_getLabels), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getLiveTransmissionMode;
		/// <summary>
		/// Returns a TransmissionMode wrapper for the Java object; AllowLiveTransmission is the
		/// method that changes it.
		/// </summary>
		public static global::Com.Jalvolio.Utils.TransmissionMode LiveTransmissionMode {
			[Register ("getLiveTransmissionMode", "()Lcom/jalvolio/utils/TransmissionMode;", "GetGetLiveTransmissionModeHandler")]
			get {
				if (id_getLiveTransmissionMode == IntPtr.Zero)
					id_getLiveTransmissionMode = JNIEnv.GetStaticMethodID (class_ref, "getLiveTransmissionMode", "()Lcom/jalvolio/utils/TransmissionMode;");
				try {
					// Null Java results give a null managed reference, because GetObject returns
					// null for a zero handle.
					return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.TransmissionMode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getLiveTransmissionMode), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getOfflineTransmissionMode;
		/// <summary>
		/// Offline counterpart of LiveTransmissionMode, changed through AllowOfflineTransmission.
		/// </summary>
		public static global::Com.Jalvolio.Utils.TransmissionMode OfflineTransmissionMode {
			[Register ("getOfflineTransmissionMode", "()Lcom/jalvolio/utils/TransmissionMode;", "GetGetOfflineTransmissionModeHandler")]
			get {
				if (id_getOfflineTransmissionMode == IntPtr.Zero)
					id_getOfflineTransmissionMode = JNIEnv.GetStaticMethodID (class_ref, "getOfflineTransmissionMode", "()Lcom/jalvolio/utils/TransmissionMode;");
				try {
					return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.TransmissionMode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getOfflineTransmissionMode), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getPixelURL;
		/// <summary>
		/// String read; PixelURL_set is the write method.
		/// </summary>
		public static string PixelURL {
			[Register ("getPixelURL", "()Ljava/lang/String;", "GetGetPixelURLHandler")]
			get {
				if (id_getPixelURL == IntPtr.Zero)
					id_getPixelURL = JNIEnv.GetStaticMethodID (class_ref, "getPixelURL", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getPixelURL), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getPublisherSecret;
		/// <summary>
		/// Returns the string held on the Java side; PublisherSecret_set writes it.
		/// </summary>
		public static string PublisherSecret {
			[Register ("getPublisherSecret", "()Ljava/lang/String;", "GetGetPublisherSecretHandler")]
			get {
				if (id_getPublisherSecret == IntPtr.Zero)
					id_getPublisherSecret = JNIEnv.GetStaticMethodID (class_ref, "getPublisherSecret", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getPublisherSecret), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_isSecure;
		/// <summary>
		/// Boolean read of isSecure; Secure_set changes it.
		/// </summary>
		public static bool Secure {
			[Register ("isSecure", "()Z", "GetIsSecureHandler")]
			get {
				if (id_isSecure == IntPtr.Zero)
					id_isSecure = JNIEnv.GetStaticMethodID (class_ref, "isSecure", "()Z");
				try {
					return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isSecure);
				} finally {
				}
			}
		}

		static IntPtr id_getVersion;
		/// <summary>
		/// Returns the string from the Java getVersion method; there is no setter.
		/// </summary>
		public static string Version {
			[Register ("getVersion", "()Ljava/lang/String;", "GetGetVersionHandler")]
			get {
				if (id_getVersion == IntPtr.Zero)
					id_getVersion = JNIEnv.GetStaticMethodID (class_ref, "getVersion", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getVersion), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getVisitorID;
		/// <summary>
		/// Returns the string from getVisitorID; there is no setter among these members.
		/// </summary>
		public static string VisitorID {
			[Register ("getVisitorID", "()Ljava/lang/String;", "GetGetVisitorIDHandler")]
			get {
				if (id_getVisitorID == IntPtr.Zero)
					id_getVisitorID = JNIEnv.GetStaticMethodID (class_ref, "getVisitorID", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getVisitorID), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// JNI method IDs are tied to one name and signature, so every overload has its own cache
		/// field whose name spells out the parameter types.
		/// </summary>
		static IntPtr id_aggregate_Ljava_util_HashMap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='aggregate' and count(parameter)=1 and parameter[1][@type='java.util.HashMap&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("aggregate", "(Ljava/util/HashMap;)V", "")]
		public static void Aggregate (global::System.Collections.Generic.IDictionary<string, string> data)
		{
			if (id_aggregate_Ljava_util_HashMap_ == IntPtr.Zero)
				id_aggregate_Ljava_util_HashMap_ = JNIEnv.GetStaticMethodID (class_ref, "aggregate", "(Ljava/util/HashMap;)V");
			// Converts the managed dictionary into a new local reference to a Java map; that
			// reference is owned by this method and must be freed below.
			IntPtr native_data = JavaDictionary<string, string>.ToLocalJniHandle (data);
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_aggregate_Ljava_util_HashMap_, new JValue (native_data));
			} finally {
				// Deleting in finally frees the local reference even when the Java call throws, so
				// repeated calls do not fill the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_data);
			}
		}

		/// <summary>
		/// Cache field for the single-argument allowLiveTransmission signature.
		/// </summary>
		static IntPtr id_allowLiveTransmission_Lcom_jalvolio_utils_TransmissionMode_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='allowLiveTransmission' and count(parameter)=1 and parameter[1][@type='com.jalvolio.utils.TransmissionMode']]"
		[Register ("allowLiveTransmission", "(Lcom/jalvolio/utils/TransmissionMode;)V", "")]
		public static void AllowLiveTransmission (global::Com.Jalvolio.Utils.TransmissionMode mode)
		{
			if (id_allowLiveTransmission_Lcom_jalvolio_utils_TransmissionMode_ == IntPtr.Zero)
				id_allowLiveTransmission_Lcom_jalvolio_utils_TransmissionMode_ = JNIEnv.GetStaticMethodID (class_ref, "allowLiveTransmission", "(Lcom/jalvolio/utils/TransmissionMode;)V");
			// ToLocalJniHandle makes a new local reference to the Java object behind the managed
			// wrapper; it is released after the call.
			IntPtr native_mode = JNIEnv.ToLocalJniHandle (mode);
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_allowLiveTransmission_Lcom_jalvolio_utils_TransmissionMode_, new JValue (native_mode));
			} finally {
				// Only the extra local reference is freed; the managed TransmissionMode object and
				// its own handle are left as they were.
				JNIEnv.DeleteLocalRef (native_mode);
			}
		}

		/// <summary>
		/// Same pattern as AllowLiveTransmission, for the offline mode.
		/// </summary>
		static IntPtr id_allowOfflineTransmission_Lcom_jalvolio_utils_TransmissionMode_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='allowOfflineTransmission' and count(parameter)=1 and parameter[1][@type='com.jalvolio.utils.TransmissionMode']]"
		[Register ("allowOfflineTransmission", "(Lcom/jalvolio/utils/TransmissionMode;)V", "")]
		public static void AllowOfflineTransmission (global::Com.Jalvolio.Utils.TransmissionMode mode)
		{
			if (id_allowOfflineTransmission_Lcom_jalvolio_utils_TransmissionMode_ == IntPtr.Zero)
				id_allowOfflineTransmission_Lcom_jalvolio_utils_TransmissionMode_ = JNIEnv.GetStaticMethodID (class_ref, "allowOfflineTransmission", "(Lcom/jalvolio/utils/TransmissionMode;)V");
			// The local reference created here is owned by this method and deleted in the finally
			// block.
			IntPtr native_mode = JNIEnv.ToLocalJniHandle (mode);
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_allowOfflineTransmission_Lcom_jalvolio_utils_TransmissionMode_, new JValue (native_mode));
			} finally {
				JNIEnv.DeleteLocalRef (native_mode);
			}
		}

		/// <summary>
		/// No-argument static call; nothing is converted or released.
		/// </summary>
		static IntPtr id_disableAutoUpdate;
		[Register ("disableAutoUpdate", "()V", "")]
		public static void DisableAutoUpdate ()
		{
			if (id_disableAutoUpdate == IntPtr.Zero)
				id_disableAutoUpdate = JNIEnv.GetStaticMethodID (class_ref, "disableAutoUpdate", "()V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_disableAutoUpdate);
			} finally {
			}
		}

		/// <summary>
		/// First of three EnableAutoUpdate overloads; each signature ()V, (I)V and (IZ)V has its
		/// own cached ID.
		/// </summary>
		static IntPtr id_enableAutoUpdate;
		[Register ("enableAutoUpdate", "()V", "")]
		public static void EnableAutoUpdate ()
		{
			if (id_enableAutoUpdate == IntPtr.Zero)
				id_enableAutoUpdate = JNIEnv.GetStaticMethodID (class_ref, "enableAutoUpdate", "()V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_enableAutoUpdate);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the (I)V overload that takes an interval.
		/// </summary>
		static IntPtr id_enableAutoUpdate_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='enableAutoUpdate' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("enableAutoUpdate", "(I)V", "")]
		public static void EnableAutoUpdate (int interval)
		{
			if (id_enableAutoUpdate_I == IntPtr.Zero)
				id_enableAutoUpdate_I = JNIEnv.GetStaticMethodID (class_ref, "enableAutoUpdate", "(I)V");
			try {
				// The int is passed as a JValue by value, so no reference has to be freed; no
				// range check is made here.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_enableAutoUpdate_I, new JValue (interval));
			} finally {
			}
		}

		/// <summary>
		/// Cache for the (IZ)V overload.
		/// </summary>
		static IntPtr id_enableAutoUpdate_IZ;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='enableAutoUpdate' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='boolean']]"
		[Register ("enableAutoUpdate", "(IZ)V", "")]
		public static void EnableAutoUpdate (int interval, bool shouldAskFirst)
		{
			if (id_enableAutoUpdate_IZ == IntPtr.Zero)
				id_enableAutoUpdate_IZ = JNIEnv.GetStaticMethodID (class_ref, "enableAutoUpdate", "(IZ)V");
			try {
				// Java booleans travel as JValue integers, so the flag is mapped to 1 or 0; for
				// example, passing true sends 1.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_enableAutoUpdate_IZ, new JValue (interval), new JValue (shouldAskFirst ? 1 : 0));
			} finally {
			}
		}

		/// <summary>
		/// No-argument static call to flushCache.
		/// </summary>
		static IntPtr id_flushCache;
		[Register ("flushCache", "()V", "")]
		public static void FlushCache ()
		{
			if (id_flushCache == IntPtr.Zero)
				id_flushCache = JNIEnv.GetStaticMethodID (class_ref, "flushCache", "()V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_flushCache);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the getter that takes a key string.
		/// </summary>
		static IntPtr id_getAutoStartLabel_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='getAutoStartLabel' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getAutoStartLabel", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static string GetAutoStartLabel (string key)
		{
			if (id_getAutoStartLabel_Ljava_lang_String_ == IntPtr.Zero)
				id_getAutoStartLabel_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getAutoStartLabel", "(Ljava/lang/String;)Ljava/lang/String;");
			// NewString creates a Java string from the key as a local reference; it has to be
			// deleted after the call.
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				// The returned string is converted and its local reference released by GetString,
				// while the key's reference is freed in the finally block.
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getAutoStartLabel_Ljava_lang_String_, new JValue (native_key)), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		/// <summary>
		/// Same as GetAutoStartLabel, but calls getLabel.
		/// </summary>
		static IntPtr id_getLabel_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='getLabel' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getLabel", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static string GetLabel (string key)
		{
			if (id_getLabel_Ljava_lang_String_ == IntPtr.Zero)
				id_getLabel_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getLabel", "(Ljava/lang/String;)Ljava/lang/String;");
			// The key's local reference is owned here and freed below.
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getLabel_Ljava_lang_String_, new JValue (native_key)), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		/// <summary>
		/// Cache for the array-returning getter.
		/// </summary>
		static IntPtr id_getMeasurementLabelOrder;
		[Register ("getMeasurementLabelOrder", "()[Ljava/lang/String;", "")]
		public static string[] GetMeasurementLabelOrder ()
		{
			if (id_getMeasurementLabelOrder == IntPtr.Zero)
				id_getMeasurementLabelOrder = JNIEnv.GetStaticMethodID (class_ref, "getMeasurementLabelOrder", "()[Ljava/lang/String;");
			try {
				// GetArray copies the Java String[] into a new managed string array and, under
				// TransferLocalRef, releases the array's local reference; the cast matches the
				// element type passed as typeof(string).
				return (string[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_getMeasurementLabelOrder), JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
			}
		}

		/// <summary>
		/// Two Hidden overloads share the Java name hidden but use separate cached IDs.
		/// </summary>
		static IntPtr id_hidden;
		[Register ("hidden", "()V", "")]
		public static void Hidden ()
		{
			if (id_hidden == IntPtr.Zero)
				id_hidden = JNIEnv.GetStaticMethodID (class_ref, "hidden", "()V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_hidden);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the hidden overload that takes a label map.
		/// </summary>
		static IntPtr id_hidden_Ljava_util_HashMap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='hidden' and count(parameter)=1 and parameter[1][@type='java.util.HashMap&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("hidden", "(Ljava/util/HashMap;)V", "")]
		public static void Hidden (global::System.Collections.Generic.IDictionary<string, string> labels)
		{
			if (id_hidden_Ljava_util_HashMap_ == IntPtr.Zero)
				id_hidden_Ljava_util_HashMap_ = JNIEnv.GetStaticMethodID (class_ref, "hidden", "(Ljava/util/HashMap;)V");
			// The map reference is created here and deleted after the call.
			IntPtr native_labels = JavaDictionary<string, string>.ToLocalJniHandle (labels);
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_hidden_Ljava_util_HashMap_, new JValue (native_labels));
			} finally {
				JNIEnv.DeleteLocalRef (native_labels);
			}
		}

		/// <summary>
		/// No-argument static calls follow: onEnterForeground, onExitForeground, onUserInteraction,
		/// onUxActive and onUxInactive, each with its own cached ID.
		/// </summary>
		static IntPtr id_onEnterForeground;
		[Register ("onEnterForeground", "()V", "")]
		public static void OnEnterForeground ()
		{
			if (id_onEnterForeground == IntPtr.Zero)
				id_onEnterForeground = JNIEnv.GetStaticMethodID (class_ref, "onEnterForeground", "()V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_onEnterForeground);
			} finally {
			}
		}

		/// <summary>
		/// No-argument static call to onExitForeground.
		/// </summary>
		static IntPtr id_onExitForeground;
		[Register ("onExitForeground", "()V", "")]
		public static void OnExitForeground ()
		{
			if (id_onExitForeground == IntPtr.Zero)
				id_onExitForeground = JNIEnv.GetStaticMethodID (class_ref, "onExitForeground", "()V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_onExitForeground);
			} finally {
			}
		}

		/// <summary>
		/// No-argument static call to onUserInteraction.
		/// </summary>
		static IntPtr id_onUserInteraction;
		[Register ("onUserInteraction", "()V", "")]
		public static void OnUserInteraction ()
		{
			if (id_onUserInteraction == IntPtr.Zero)
				id_onUserInteraction = JNIEnv.GetStaticMethodID (class_ref, "onUserInteraction", "()V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_onUserInteraction);
			} finally {
			}
		}

		/// <summary>
		/// No-argument static call to onUxActive.
		/// </summary>
		static IntPtr id_onUxActive;
		[Register ("onUxActive", "()V", "")]
		public static void OnUxActive ()
		{
			if (id_onUxActive == IntPtr.Zero)
				id_onUxActive = JNIEnv.GetStaticMethodID (class_ref, "onUxActive", "()V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_onUxActive);
			} finally {
			}
		}

		/// <summary>
		/// No-argument static call to onUxInactive.
		/// </summary>
		static IntPtr id_onUxInactive;
		[Register ("onUxInactive", "()V", "")]
		public static void OnUxInactive ()
		{
			if (id_onUxInactive == IntPtr.Zero)
				id_onUxInactive = JNIEnv.GetStaticMethodID (class_ref, "onUxInactive", "()V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_onUxInactive);
			} finally {
			}
		}

		/// <summary>
		/// Cache for setAppContext, which takes an Android Context.
		/// </summary>
		static IntPtr id_setAppContext_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='setAppContext' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("setAppContext", "(Landroid/content/Context;)V", "")]
		public static void SetAppContext (global::Android.Content.Context context)
		{
			if (id_setAppContext_Landroid_content_Context_ == IntPtr.Zero)
				id_setAppContext_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "setAppContext", "(Landroid/content/Context;)V");
			// A new local reference to the Context's Java object is passed to Java; the managed
			// Context itself is not released.
			IntPtr native_context = JNIEnv.ToLocalJniHandle (context);
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setAppContext_Landroid_content_Context_, new JValue (native_context));
			} finally {
				JNIEnv.DeleteLocalRef (native_context);
			}
		}

		/// <summary>
		/// Cache for setAppName; the write goes through the method AppName_set, not through the
		/// AppName property.
		/// </summary>
		static IntPtr id_setAppName_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='setAppName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAppName", "(Ljava/lang/String;)V", "GetSetAppName_Ljava_lang_String_Handler")]
		public static void AppName_set (string app)
		{
			if (id_setAppName_Ljava_lang_String_ == IntPtr.Zero)
				id_setAppName_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setAppName", "(Ljava/lang/String;)V");
			// The app name becomes a local Java string reference, freed in the finally block.
			IntPtr native_app = JNIEnv.NewString (app);
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setAppName_Ljava_lang_String_, new JValue (native_app));
			} finally {
				JNIEnv.DeleteLocalRef (native_app);
			}
		}

		/// <summary>
		/// Cache for setAutoStartEnabled.
		/// </summary>
		static IntPtr id_setAutoStartEnabled_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='setAutoStartEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAutoStartEnabled", "(Z)V", "GetSetAutoStartEnabled_ZHandler")]
		public static void AutoStartEnabled_set (bool enabled)
		{
			if (id_setAutoStartEnabled_Z == IntPtr.Zero)
				id_setAutoStartEnabled_Z = JNIEnv.GetStaticMethodID (class_ref, "setAutoStartEnabled", "(Z)V");
			try {
				// The bool is mapped to 1 or 0 for the Java boolean parameter.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setAutoStartEnabled_Z, new JValue (enabled ? 1 : 0));
			} finally {
			}
		}

		/// <summary>
		/// Cache for setAutoStartLabels, which replaces or updates the map on the Java side through
		/// a HashMap argument.
		/// </summary>
		static IntPtr id_setAutoStartLabels_Ljava_util_HashMap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='setAutoStartLabels' and count(parameter)=1 and parameter[1][@type='java.util.HashMap&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("setAutoStartLabels", "(Ljava/util/HashMap;)V", "GetSetAutoStartLabels_Ljava_util_HashMap_Handler")]
		public static void AutoStartLabels_set (global::System.Collections.Generic.IDictionary<string, string> labels)
		{
			if (id_setAutoStartLabels_Ljava_util_HashMap_ == IntPtr.Zero)
				id_setAutoStartLabels_Ljava_util_HashMap_ = JNIEnv.GetStaticMethodID (class_ref, "setAutoStartLabels", "(Ljava/util/HashMap;)V");
			// The dictionary is turned into a Java map local reference, freed after the call.
			IntPtr native_labels = JavaDictionary<string, string>.ToLocalJniHandle (labels);
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setAutoStartLabels_Ljava_util_HashMap_, new JValue (native_labels));
			} finally {
				JNIEnv.DeleteLocalRef (native_labels);
			}
		}

		/// <summary>
		/// Cache for setAutoStartLabel, taking a key and a value.
		/// </summary>
		static IntPtr id_setAutoStartLabel_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='setAutoStartLabel' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("setAutoStartLabel", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static void SetAutoStartLabel (string key, string value)
		{
			if (id_setAutoStartLabel_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setAutoStartLabel_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setAutoStartLabel", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Two local string references are created, one for the key and one for the value; both
			// are freed in finally.
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setAutoStartLabel_Ljava_lang_String_Ljava_lang_String_, new JValue (native_key), new JValue (native_value));
			} finally {
				// Both references are deleted in the same finally, so neither leaks if the Java
				// call throws.
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cache for setCacheFlushingInterval; the argument is a Java long.
		/// </summary>
		static IntPtr id_setCacheFlushingInterval_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='setCacheFlushingInterval' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setCacheFlushingInterval", "(J)V", "GetSetCacheFlushingInterval_JHandler")]
		public static void CacheFlushingInterval_set (long interval)
		{
			if (id_setCacheFlushingInterval_J == IntPtr.Zero)
				id_setCacheFlushingInterval_J = JNIEnv.GetStaticMethodID (class_ref, "setCacheFlushingInterval", "(J)V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setCacheFlushingInterval_J, new JValue (interval));
			} finally {
			}
		}

		/// <summary>
		/// Cache for setCacheMaxBatchFiles; the int is passed unchanged.
		/// </summary>
		static IntPtr id_setCacheMaxBatchFiles_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='setCacheMaxBatchFiles' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setCacheMaxBatchFiles", "(I)V", "GetSetCacheMaxBatchFiles_IHandler")]
		public static void CacheMaxBatchFiles_set (int maxBatchFiles)
		{
			if (id_setCacheMaxBatchFiles_I == IntPtr.Zero)
				id_setCacheMaxBatchFiles_I = JNIEnv.GetStaticMethodID (class_ref, "setCacheMaxBatchFiles", "(I)V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setCacheMaxBatchFiles_I, new JValue (maxBatchFiles));
			} finally {
			}
		}

		/// <summary>
		/// Cache for setCacheMaxFlushesInARow.
		/// </summary>
		static IntPtr id_setCacheMaxFlushesInARow_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='setCacheMaxFlushesInARow' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setCacheMaxFlushesInARow", "(I)V", "GetSetCacheMaxFlushesInARow_IHandler")]
		public static void CacheMaxFlushesInARow_set (int maxFlushes)
		{
			if (id_setCacheMaxFlushesInARow_I == IntPtr.Zero)
				id_setCacheMaxFlushesInARow_I = JNIEnv.GetStaticMethodID (class_ref, "setCacheMaxFlushesInARow", "(I)V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setCacheMaxFlushesInARow_I, new JValue (maxFlushes));
			} finally {
			}
		}

		/// <summary>
		/// Cache for setCacheMaxMeasurements.
		/// </summary>
		static IntPtr id_setCacheMaxMeasurements_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='setCacheMaxMeasurements' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setCacheMaxMeasurements", "(I)V", "GetSetCacheMaxMeasurements_IHandler")]
		public static void CacheMaxMeasurements_set (int measurements)
		{
			if (id_setCacheMaxMeasurements_I == IntPtr.Zero)
				id_setCacheMaxMeasurements_I = JNIEnv.GetStaticMethodID (class_ref, "setCacheMaxMeasurements", "(I)V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setCacheMaxMeasurements_I, new JValue (measurements));
			} finally {
			}
		}

		/// <summary>
		/// The Java signature is (I)V, so this setter takes an int even though the getter returns a
		/// long.
		/// </summary>
		static IntPtr id_setCacheMeasurementExpiry_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='setCacheMeasurementExpiry' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setCacheMeasurementExpiry", "(I)V", "GetSetCacheMeasurementExpiry_IHandler")]
		public static void CacheMeasurementExpiry_set (int minutes)
		{
			if (id_setCacheMeasurementExpiry_I == IntPtr.Zero)
				id_setCacheMeasurementExpiry_I = JNIEnv.GetStaticMethodID (class_ref, "setCacheMeasurementExpiry", "(I)V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setCacheMeasurementExpiry_I, new JValue (minutes));
			} finally {
			}
		}

		/// <summary>
		/// Also takes an int, while CacheMinutesToRetry reads back a long.
		/// </summary>
		static IntPtr id_setCacheMinutesToRetry_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='setCacheMinutesToRetry' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setCacheMinutesToRetry", "(I)V", "GetSetCacheMinutesToRetry_IHandler")]
		public static void CacheMinutesToRetry_set (int minutes)
		{
			if (id_setCacheMinutesToRetry_I == IntPtr.Zero)
				id_setCacheMinutesToRetry_I = JNIEnv.GetStaticMethodID (class_ref, "setCacheMinutesToRetry", "(I)V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setCacheMinutesToRetry_I, new JValue (minutes));
			} finally {
			}
		}

		/// <summary>
		/// Cache for setCustomerC2.
		/// </summary>
		static IntPtr id_setCustomerC2_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='setCustomerC2' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCustomerC2", "(Ljava/lang/String;)V", "GetSetCustomerC2_Ljava_lang_String_Handler")]
		public static void CustomerC2_set (string customerC2)
		{
			if (id_setCustomerC2_Ljava_lang_String_ == IntPtr.Zero)
				id_setCustomerC2_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setCustomerC2", "(Ljava/lang/String;)V");
			// Local Java string created from the managed value and freed after the call.
			IntPtr native_customerC2 = JNIEnv.NewString (customerC2);
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setCustomerC2_Ljava_lang_String_, new JValue (native_customerC2));
			} finally {
				JNIEnv.DeleteLocalRef (native_customerC2);
			}
		}

		/// <summary>
		/// Cache for setDebug; there is no matching getter among these members.
		/// </summary>
		static IntPtr id_setDebug_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='setDebug' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setDebug", "(Z)V", "")]
		public static void SetDebug (bool debug)
		{
			if (id_setDebug_Z == IntPtr.Zero)
				id_setDebug_Z = JNIEnv.GetStaticMethodID (class_ref, "setDebug", "(Z)V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setDebug_Z, new JValue (debug ? 1 : 0));
			} finally {
			}
		}

		/// <summary>
		/// Cache for setEnabled, the write side of Enabled.
		/// </summary>
		static IntPtr id_setEnabled_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='setEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setEnabled", "(Z)V", "GetSetEnabled_ZHandler")]
		public static void Enabled_set (bool enabled)
		{
			if (id_setEnabled_Z == IntPtr.Zero)
				id_setEnabled_Z = JNIEnv.GetStaticMethodID (class_ref, "setEnabled", "(Z)V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setEnabled_Z, new JValue (enabled ? 1 : 0));
			} finally {
			}
		}

		/// <summary>
		/// Cache for setErrorHandlingEnabled.
		/// </summary>
		static IntPtr id_setErrorHandlingEnabled_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='setErrorHandlingEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setErrorHandlingEnabled", "(Z)V", "GetSetErrorHandlingEnabled_ZHandler")]
		public static void ErrorHandlingEnabled_set (bool enabled)
		{
			if (id_setErrorHandlingEnabled_Z == IntPtr.Zero)
				id_setErrorHandlingEnabled_Z = JNIEnv.GetStaticMethodID (class_ref, "setErrorHandlingEnabled", "(Z)V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setErrorHandlingEnabled_Z, new JValue (enabled ? 1 : 0));
			} finally {
			}
		}

		/// <summary>
		/// Cache for setKeepAliveEnabled.
		/// </summary>
		static IntPtr id_setKeepAliveEnabled_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='setKeepAliveEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setKeepAliveEnabled", "(Z)V", "GetSetKeepAliveEnabled_ZHandler")]
		public static void KeepAliveEnabled_set (bool enabled)
		{
			if (id_setKeepAliveEnabled_Z == IntPtr.Zero)
				id_setKeepAliveEnabled_Z = JNIEnv.GetStaticMethodID (class_ref, "setKeepAliveEnabled", "(Z)V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setKeepAliveEnabled_Z, new JValue (enabled ? 1 : 0));
			} finally {
			}
		}

		/// <summary>
		/// Cache for setLabels.
		/// </summary>
		static IntPtr id_setLabels_Ljava_util_HashMap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='setLabels' and count(parameter)=1 and parameter[1][@type='java.util.HashMap&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("setLabels", "(Ljava/util/HashMap;)V", "GetSetLabels_Ljava_util_HashMap_Handler")]
		public static void Labels_set (global::System.Collections.Generic.IDictionary<string, string> labels)
		{
			if (id_setLabels_Ljava_util_HashMap_ == IntPtr.Zero)
				id_setLabels_Ljava_util_HashMap_ = JNIEnv.GetStaticMethodID (class_ref, "setLabels", "(Ljava/util/HashMap;)V");
			// The label map's local reference is owned here and deleted in finally.
			IntPtr native_labels = JavaDictionary<string, string>.ToLocalJniHandle (labels);
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setLabels_Ljava_util_HashMap_, new JValue (native_labels));
			} finally {
				JNIEnv.DeleteLocalRef (native_labels);
			}
		}

		/// <summary>
		/// Cache for setLabel, which sets one key and value pair.
		/// </summary>
		static IntPtr id_setLabel_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='setLabel' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("setLabel", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static void SetLabel (string key, string value)
		{
			if (id_setLabel_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setLabel_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setLabel", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Key and value are turned into separate local strings; both are released after the
			// call.
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setLabel_Ljava_lang_String_Ljava_lang_String_, new JValue (native_key), new JValue (native_value));
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cache for setMeasurementLabelOrder, taking a Java String[].
		/// </summary>
		static IntPtr id_setMeasurementLabelOrder_arrayLjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='setMeasurementLabelOrder' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
		[Register ("setMeasurementLabelOrder", "([Ljava/lang/String;)V", "GetSetMeasurementLabelOrder_arrayLjava_lang_String_Handler")]
		public static void MeasurementLabelOrder_set (string[] order)
		{
			if (id_setMeasurementLabelOrder_arrayLjava_lang_String_ == IntPtr.Zero)
				id_setMeasurementLabelOrder_arrayLjava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setMeasurementLabelOrder", "([Ljava/lang/String;)V");
			// NewArray builds a Java String[] holding the elements of order, as a local reference.
			IntPtr native_order = JNIEnv.NewArray (order);
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setMeasurementLabelOrder_arrayLjava_lang_String_, new JValue (native_order));
				// Copies the Java array back into order, so any element Java changed during the
				// call shows up in the caller's array; this is skipped when order is null.
				if (order != null)
					JNIEnv.CopyArray (native_order, order);
			} finally {
				// The array reference is deleted only after the copy-back, since CopyArray still
				// reads from it.
				JNIEnv.DeleteLocalRef (native_order);
			}
		}

		/// <summary>
		/// Cache for setOfflineURL; there is no matching getter among these members.
		/// </summary>
		static IntPtr id_setOfflineURL_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='setOfflineURL' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setOfflineURL", "(Ljava/lang/String;)V", "GetSetOfflineURL_Ljava_lang_String_Handler")]
		public static void OfflineURL_set (string url)
		{
			if (id_setOfflineURL_Ljava_lang_String_ == IntPtr.Zero)
				id_setOfflineURL_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setOfflineURL", "(Ljava/lang/String;)V");
			// The URL string's local reference is freed after the call.
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setOfflineURL_Ljava_lang_String_, new JValue (native_url));
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

		/// <summary>
		/// Cache for setPixelURL, the write side of PixelURL.
		/// </summary>
		static IntPtr id_setPixelURL_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='setPixelURL' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setPixelURL", "(Ljava/lang/String;)V", "GetSetPixelURL_Ljava_lang_String_Handler")]
		public static void PixelURL_set (string pixelURL)
		{
			if (id_setPixelURL_Ljava_lang_String_ == IntPtr.Zero)
				id_setPixelURL_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setPixelURL", "(Ljava/lang/String;)V");
			IntPtr native_pixelURL = JNIEnv.NewString (pixelURL);
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setPixelURL_Ljava_lang_String_, new JValue (native_pixelURL));
			} finally {
				JNIEnv.DeleteLocalRef (native_pixelURL);
			}
		}

		/// <summary>
		/// Cache for setPublisherSecret.
		/// </summary>
		static IntPtr id_setPublisherSecret_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='setPublisherSecret' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setPublisherSecret", "(Ljava/lang/String;)V", "GetSetPublisherSecret_Ljava_lang_String_Handler")]
		public static void PublisherSecret_set (string publisherSecret)
		{
			if (id_setPublisherSecret_Ljava_lang_String_ == IntPtr.Zero)
				id_setPublisherSecret_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setPublisherSecret", "(Ljava/lang/String;)V");
			IntPtr native_publisherSecret = JNIEnv.NewString (publisherSecret);
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setPublisherSecret_Ljava_lang_String_, new JValue (native_publisherSecret));
			} finally {
				JNIEnv.DeleteLocalRef (native_publisherSecret);
			}
		}

		/// <summary>
		/// Cache for setSecure.
		/// </summary>
		static IntPtr id_setSecure_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='setSecure' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setSecure", "(Z)V", "GetSetSecure_ZHandler")]
		public static void Secure_set (bool secure)
		{
			if (id_setSecure_Z == IntPtr.Zero)
				id_setSecure_Z = JNIEnv.GetStaticMethodID (class_ref, "setSecure", "(Z)V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setSecure_Z, new JValue (secure ? 1 : 0));
			} finally {
			}
		}

		/// <summary>
		/// Two Start overloads: one with no arguments and one that also passes a label map.
		/// </summary>
		static IntPtr id_start;
		[Register ("start", "()V", "")]
		public static void Start ()
		{
			if (id_start == IntPtr.Zero)
				id_start = JNIEnv.GetStaticMethodID (class_ref, "start", "()V");
			try {
				JNIEnv.CallStaticVoidMethod (class_ref, id_start);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the start overload that takes labels.
		/// </summary>
		static IntPtr id_start_Ljava_util_HashMap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='start' and count(parameter)=1 and parameter[1][@type='java.util.HashMap&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("start", "(Ljava/util/HashMap;)V", "")]
		public static void Start (global::System.Collections.Generic.IDictionary<string, string> labels)
		{
			if (id_start_Ljava_util_HashMap_ == IntPtr.Zero)
				id_start_Ljava_util_HashMap_ = JNIEnv.GetStaticMethodID (class_ref, "start", "(Ljava/util/HashMap;)V");
			// The labels map is converted to a local reference and deleted after the call.
			IntPtr native_labels = JavaDictionary<string, string>.ToLocalJniHandle (labels);
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_start_Ljava_util_HashMap_, new JValue (native_labels));
			} finally {
				JNIEnv.DeleteLocalRef (native_labels);
			}
		}

		/// <summary>
		/// No-argument static call to update.
		/// </summary>
		static IntPtr id_update;
		[Register ("update", "()V", "")]
		public static void Update ()
		{
			if (id_update == IntPtr.Zero)
				id_update = JNIEnv.GetStaticMethodID (class_ref, "update", "()V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_update);
			} finally {
			}
		}

		/// <summary>
		/// Two View overloads, without and with a label map.
		/// </summary>
		static IntPtr id_view;
		[Register ("view", "()V", "")]
		public static void View ()
		{
			if (id_view == IntPtr.Zero)
				id_view = JNIEnv.GetStaticMethodID (class_ref, "view", "()V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_view);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the view overload that takes labels.
		/// </summary>
		static IntPtr id_view_Ljava_util_HashMap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='jalvoLio']/method[@name='view' and count(parameter)=1 and parameter[1][@type='java.util.HashMap&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("view", "(Ljava/util/HashMap;)V", "")]
		public static void View (global::System.Collections.Generic.IDictionary<string, string> labels)
		{
			if (id_view_Ljava_util_HashMap_ == IntPtr.Zero)
				id_view_Ljava_util_HashMap_ = JNIEnv.GetStaticMethodID (class_ref, "view", "(Ljava/util/HashMap;)V");
			// Local map reference owned by this method and freed in finally.
			IntPtr native_labels = JavaDictionary<string, string>.ToLocalJniHandle (labels);
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_view_Ljava_util_HashMap_, new JValue (native_labels));
			} finally {
				JNIEnv.DeleteLocalRef (native_labels);
			}
		}

		/// <summary>
		/// No-argument static call to waitForTasks; the managed call returns only when the Java
		/// method returns.
		/// </summary>
		static IntPtr id_waitForTasks;
		[Register ("waitForTasks", "()V", "")]
		public static void WaitForTasks ()
		{
			if (id_waitForTasks == IntPtr.Zero)
				id_waitForTasks = JNIEnv.GetStaticMethodID (class_ref, "waitForTasks", "()V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_waitForTasks);
			} finally {
			}
		}

	}
}

/*
 * Lets managed code use a Java analytics object of the class named in the Register attribute: read
 * and write its fields, call its methods, and override them from a managed subclass. Each member
 * caches a JNI field or method ID in a static on first use, then calls through JNIEnv on Handle
 * and converts values between managed types and JNI references. Every call chooses virtual or
 * non-virtual dispatch by comparing the runtime type with ThresholdType. For overrides, each
 * Get…Handler caches a delegate over an n_… method that Java invokes; that method maps the Java
 * this back to its wrapper and forwards the call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Jalvolio.Analytics {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']"
	/// <summary>
	/// <para>Core interface that is used for analytics tracking and manipulating a persistent label.</para>
	/// </summary>
	/// <permission cref="android.Manifest.permission.ACCESS_NETWORK_STATE">android.Manifest.permission.ACCESS_NETWORK_STATE</permission>
	/// <permission cref="android.Manifest.permission.ACCESS_COARSE_LOCATION">android.Manifest.permission.ACCESS_COARSE_LOCATION</permission>
	/// <java-name>
	/// com/jalvolio/analytics/Core
	/// </java-name>
	[global::Android.Runtime.Register ("com/jalvolio/analytics/Core", DoNotGenerateAcw=true)]
	public partial class Core : global::Java.Lang.Object {

		/// <summary>
		/// Cached JNI field IDs for the instance fields behind the protected properties Z, Aa, Ad,
		/// Ae, Ag, Ah and Ai. A field ID belongs to the Java class, not to one object, so these are
		/// static and every instance shares them. IntPtr.Zero means the lookup has not happened
		/// yet, and the next accessor call performs it.
		/// </summary>
		private static System.IntPtr Z_jfieldId;
		private static System.IntPtr aa_jfieldId;
		private static System.IntPtr ad_jfieldId;
		private static System.IntPtr ae_jfieldId;
		private static System.IntPtr ag_jfieldId;
		private static System.IntPtr ah_jfieldId;
		private static System.IntPtr ai_jfieldId;

		/// <summary>
		/// Global reference to the Java class. JNIEnv.FindClass fills it through class_ref the
		/// first time any member needs it, and later calls reuse it, so the class is resolved once
		/// rather than on every call.
		/// </summary>
		internal static System.IntPtr java_class_handle;

		/// <summary>
		/// Method ID of the Java no-argument constructor. Only the path that creates exactly Core
		/// reads it; creating a subclass goes through the type-based StartCreateInstance overload
		/// instead.
		/// </summary>
		private static System.IntPtr id_ctor;
		/// <summary>
		/// Fields named cb_… hold the native callback delegates built by the matching Get…Handler
		/// methods. Each stays null until its handler is first requested, and the static field
		/// keeps the delegate reachable for as long as Java may call it.
		/// </summary>
		static System.Delegate cb_getAppContext;
		static System.Delegate cb_setAppContext_Landroid_content_Context_;
		/// <summary>
		/// Fields named id_… cache JNI method IDs, one per Java signature, and zero means the ID is
		/// not yet resolved. The suffix spells the parameter list, so overloads of one Java name
		/// keep separate IDs; for example, id_setAppContext_Landroid_content_Context_ is
		/// setAppContext taking a Context.
		/// </summary>
		private static System.IntPtr id_getAppContext;
		private static System.IntPtr id_setAppContext_Landroid_content_Context_;
		static System.Delegate cb_getAppName;
		private static System.IntPtr id_getAppName;
		static System.Delegate cb_getApplicationState;
		private static System.IntPtr id_getApplicationState;
		static System.Delegate cb_getAutoStartLabels;
		static System.Delegate cb_setAutoStartLabels_Ljava_util_HashMap_;
		private static System.IntPtr id_getAutoStartLabels;
		private static System.IntPtr id_setAutoStartLabels_Ljava_util_HashMap_;
		static System.Delegate cb_getAutoUpdateInterval;
		private static System.IntPtr id_getAutoUpdateInterval;
		static System.Delegate cb_getCacheFlusher;
		private static System.IntPtr id_getCacheFlusher;
		static System.Delegate cb_getCacheFlushingInterval;
		private static System.IntPtr id_getCacheFlushingInterval;
		static System.Delegate cb_getCacheMaxBatchFiles;
		private static System.IntPtr id_getCacheMaxBatchFiles;
		static System.Delegate cb_getCacheMaxFlushesInARow;
		private static System.IntPtr id_getCacheMaxFlushesInARow;
		static System.Delegate cb_getCacheMaxMeasurements;
		private static System.IntPtr id_getCacheMaxMeasurements;
		static System.Delegate cb_getCacheMeasurementExpiry;
		private static System.IntPtr id_getCacheMeasurementExpiry;
		static System.Delegate cb_getCacheMinutesToRetry;
		private static System.IntPtr id_getCacheMinutesToRetry;
		static System.Delegate cb_getColdStartCount;
		private static System.IntPtr id_getColdStartCount;
		static System.Delegate cb_getColdStartId;
		private static System.IntPtr id_getColdStartId;
		static System.Delegate cb_getConnectivityReceiver;
		private static System.IntPtr id_getConnectivityReceiver;
		static System.Delegate cb_getCrossPublisherId;
		private static System.IntPtr id_getCrossPublisherId;
		static System.Delegate cb_getCurrentActivityName;
		static System.Delegate cb_setCurrentActivityName_Ljava_lang_String_;
		private static System.IntPtr id_getCurrentActivityName;
		private static System.IntPtr id_setCurrentActivityName_Ljava_lang_String_;
		static System.Delegate cb_getCurrentVersion;
		private static System.IntPtr id_getCurrentVersion;
		static System.Delegate cb_getCustomerC2;
		private static System.IntPtr id_getCustomerC2;
		static System.Delegate cb_isEnabled;
		static System.Delegate cb_setEnabled_Z;
		private static System.IntPtr id_isEnabled;
		private static System.IntPtr id_setEnabled_Z;
		static System.Delegate cb_getErrorHandlingEnabled;
		static System.Delegate cb_setErrorHandlingEnabled_Z;
		private static System.IntPtr id_getErrorHandlingEnabled;
		private static System.IntPtr id_setErrorHandlingEnabled_Z;
		static System.Delegate cb_getFirstInstallId;
		private static System.IntPtr id_getFirstInstallId;
		static System.Delegate cb_getGenesis;
		private static System.IntPtr id_getGenesis;
		static System.Delegate cb_getIdHelper;
		private static System.IntPtr id_getIdHelper;
		static System.Delegate cb_getInstallId;
		private static System.IntPtr id_getInstallId;
		private static System.IntPtr id_getInstance;
		static System.Delegate cb_isAutoStartEnabled;
		private static System.IntPtr id_isAutoStartEnabled;
		static System.Delegate cb_isAutoUpdateEnabled;
		private static System.IntPtr id_isAutoUpdateEnabled;
		static System.Delegate cb_isKeepAliveEnabled;
		private static System.IntPtr id_isKeepAliveEnabled;
		static System.Delegate cb_isSecure;
		private static System.IntPtr id_isSecure;
		/// <summary>
		/// The cb_ partner of each method ID from here through id_f is declared next to its
		/// Get…Handler further down, not beside the ID.
		/// </summary>
		private static System.IntPtr id_getKeepAliveAlarmReceiver;
		private static System.IntPtr id_getLabels;
		private static System.IntPtr id_getLiveTransmissionMode;
		private static System.IntPtr id_getMeasurementDispatcher;
		private static System.IntPtr id_getOfflineCache;
		private static System.IntPtr id_getOfflineTransmissionMode;
		private static System.IntPtr id_getPixelURL;
		private static System.IntPtr id_getPreviousGenesis;
		private static System.IntPtr id_getPreviousVersion;
		private static System.IntPtr id_getPublisherSecret;
		private static System.IntPtr id_getQueue;
		private static System.IntPtr id_getRunsCount;
		private static System.IntPtr id_getSalt;
		private static System.IntPtr id_getSessionState;
		private static System.IntPtr id_getStorage;
		private static System.IntPtr id_getTaskExecutor;
		private static System.IntPtr id_getVersion;
		private static System.IntPtr id_getVisitorId;
		/// <summary>
		/// Several Java methods share the name a, and the signature suffix keeps their IDs apart:
		/// id_a is the no-argument overload, id_a_Z takes one boolean (JNI type code Z), and
		/// id_a_Lcom_jalvolio_utils_Storage_ takes one Storage object.
		/// </summary>
		private static System.IntPtr id_a;
		private static System.IntPtr id_a_Landroid_content_Context_Lcom_jalvolio_utils_Storage_;
		private static System.IntPtr id_a_Z;
		private static System.IntPtr id_a_Lcom_jalvolio_analytics_ApplicationState_;
		private static System.IntPtr id_a_Lcom_jalvolio_analytics_ApplicationState_Lcom_jalvolio_analytics_ApplicationState_;
		private static System.IntPtr id_a_Lcom_jalvolio_analytics_SessionState_;
		private static System.IntPtr id_a_Lcom_jalvolio_analytics_SessionState_Lcom_jalvolio_analytics_SessionState_;
		private static System.IntPtr id_a_Lcom_jalvolio_applications_EventType_Ljava_util_HashMap_Ljava_lang_String_;
		private static System.IntPtr id_a_Lcom_jalvolio_utils_Storage_;
		private static System.IntPtr id_allowLiveTransmission_Lcom_jalvolio_utils_TransmissionMode_Z;
		private static System.IntPtr id_allowOfflineTransmission_Lcom_jalvolio_utils_TransmissionMode_Z;
		private static System.IntPtr id_b;
		private static System.IntPtr id_b_Z;
		private static System.IntPtr id_b_Lcom_jalvolio_analytics_ApplicationState_;
		private static System.IntPtr id_b_Lcom_jalvolio_analytics_SessionState_;
		private static System.IntPtr id_c;
		private static System.IntPtr id_d;
		private static System.IntPtr id_d_Z;
		private static System.IntPtr id_disableAutoUpdate;
		private static System.IntPtr id_e;
		private static System.IntPtr id_enableAutoUpdate_IZZ;
		private static System.IntPtr id_f;
		/// <summary>
		/// From here on the fields come in pairs: one delegate cache and one method ID cache for
		/// each overridable Java method.
		/// </summary>
		static System.Delegate cb_flush_Z;
		private static System.IntPtr id_flush_Z;
		static System.Delegate cb_g;
		private static System.IntPtr id_g;
		static System.Delegate cb_getActiveUserSessionCountDelta_Z;
		private static System.IntPtr id_getActiveUserSessionCountDelta_Z;
		static System.Delegate cb_getActiveUserSessionTimeDelta_Z;
		private static System.IntPtr id_getActiveUserSessionTimeDelta_Z;
		static System.Delegate cb_getApplicationSessionCountDelta_Z;
		private static System.IntPtr id_getApplicationSessionCountDelta_Z;
		static System.Delegate cb_getApplicationSessionTimeDelta_Z;
		private static System.IntPtr id_getApplicationSessionTimeDelta_Z;
		static System.Delegate cb_getAutoStartLabel_Ljava_lang_String_;
		private static System.IntPtr id_getAutoStartLabel_Ljava_lang_String_;
		static System.Delegate cb_getBackgroundTimeDelta_Z;
		private static System.IntPtr id_getBackgroundTimeDelta_Z;
		static System.Delegate cb_getBackgroundTotalTime_Z;
		private static System.IntPtr id_getBackgroundTotalTime_Z;
		static System.Delegate cb_getForegroundTimeDelta_Z;
		private static System.IntPtr id_getForegroundTimeDelta_Z;
		static System.Delegate cb_getForegroundTotalTime_Z;
		private static System.IntPtr id_getForegroundTotalTime_Z;
		static System.Delegate cb_getForegroundTransitionsCountDelta_Z;
		private static System.IntPtr id_getForegroundTransitionsCountDelta_Z;
		static System.Delegate cb_getInactiveTimeDelta_Z;
		private static System.IntPtr id_getInactiveTimeDelta_Z;
		static System.Delegate cb_getInactiveTotalTime_Z;
		private static System.IntPtr id_getInactiveTotalTime_Z;
		static System.Delegate cb_getLabel_Ljava_lang_String_;
		private static System.IntPtr id_getLabel_Ljava_lang_String_;
		static System.Delegate cb_getMeasurementLabelOrder;
		private static System.IntPtr id_getMeasurementLabelOrder;
		static System.Delegate cb_getUserInteractionCount_Z;
		private static System.IntPtr id_getUserInteractionCount_Z;
		static System.Delegate cb_getUserSessionCountDelta_Z;
		private static System.IntPtr id_getUserSessionCountDelta_Z;
		static System.Delegate cb_getUserSessionTimeDelta_Z;
		private static System.IntPtr id_getUserSessionTimeDelta_Z;
		static System.Delegate cb_h;
		private static System.IntPtr id_h;
		static System.Delegate cb_handleColdStart;
		private static System.IntPtr id_handleColdStart;
		static System.Delegate cb_i;
		private static System.IntPtr id_i;
		static System.Delegate cb_incrementRunsCount;
		private static System.IntPtr id_incrementRunsCount;
		static System.Delegate cb_j;
		private static System.IntPtr id_j;
		static System.Delegate cb_k;
		private static System.IntPtr id_k;
		static System.Delegate cb_l;
		private static System.IntPtr id_l;
		static System.Delegate cb_m;
		private static System.IntPtr id_m;
		static System.Delegate cb_n;
		private static System.IntPtr id_n;
		static System.Delegate cb_notify_Lcom_jalvolio_applications_EventType_Ljava_util_HashMap_Z;
		private static System.IntPtr id_notify_Lcom_jalvolio_applications_EventType_Ljava_util_HashMap_Z;
		static System.Delegate cb_o;
		private static System.IntPtr id_o;
		static System.Delegate cb_onEnterForeground;
		private static System.IntPtr id_onEnterForeground;
		static System.Delegate cb_onExitForeground;
		private static System.IntPtr id_onExitForeground;
		static System.Delegate cb_onUserInteraction;
		private static System.IntPtr id_onUserInteraction;
		static System.Delegate cb_onUxActive;
		private static System.IntPtr id_onUxActive;
		static System.Delegate cb_onUxInactive;
		private static System.IntPtr id_onUxInactive;
		static System.Delegate cb_p;
		private static System.IntPtr id_p;
		static System.Delegate cb_q;
		private static System.IntPtr id_q;
		static System.Delegate cb_r;
		private static System.IntPtr id_r;
		static System.Delegate cb_reset;
		private static System.IntPtr id_reset;
		static System.Delegate cb_s;
		private static System.IntPtr id_s;
		static System.Delegate cb_setAppName_Ljava_lang_String_Z;
		private static System.IntPtr id_setAppName_Ljava_lang_String_Z;
		static System.Delegate cb_setAutoStartEnabled_ZZ;
		private static System.IntPtr id_setAutoStartEnabled_ZZ;
		static System.Delegate cb_setAutoStartLabel_Ljava_lang_String_Ljava_lang_String_;
		private static System.IntPtr id_setAutoStartLabel_Ljava_lang_String_Ljava_lang_String_;
		static System.Delegate cb_setCacheFlushingInterval_JZ;
		private static System.IntPtr id_setCacheFlushingInterval_JZ;
		static System.Delegate cb_setCacheMaxBatchFiles_IZ;
		private static System.IntPtr id_setCacheMaxBatchFiles_IZ;
		static System.Delegate cb_setCacheMaxFlushesInARow_IZ;
		private static System.IntPtr id_setCacheMaxFlushesInARow_IZ;
		static System.Delegate cb_setCacheMaxMeasurements_IZ;
		private static System.IntPtr id_setCacheMaxMeasurements_IZ;
		static System.Delegate cb_setCacheMeasurementExpiry_IZ;
		private static System.IntPtr id_setCacheMeasurementExpiry_IZ;
		static System.Delegate cb_setCacheMinutesToRetry_IZ;
		private static System.IntPtr id_setCacheMinutesToRetry_IZ;
		static System.Delegate cb_setCustomerC2_Ljava_lang_String_Z;
		private static System.IntPtr id_setCustomerC2_Ljava_lang_String_Z;
		static System.Delegate cb_setDebug_Z;
		private static System.IntPtr id_setDebug_Z;
		static System.Delegate cb_setKeepAliveEnabled_ZZ;
		private static System.IntPtr id_setKeepAliveEnabled_ZZ;
		static System.Delegate cb_setLabel_Ljava_lang_String_Ljava_lang_String_Z;
		private static System.IntPtr id_setLabel_Ljava_lang_String_Ljava_lang_String_Z;
		static System.Delegate cb_setLabels_Ljava_util_HashMap_Z;
		private static System.IntPtr id_setLabels_Ljava_util_HashMap_Z;
		static System.Delegate cb_setMeasurementLabelOrder_arrayLjava_lang_String_Z;
		private static System.IntPtr id_setMeasurementLabelOrder_arrayLjava_lang_String_Z;
		static System.Delegate cb_setOfflineURL_Ljava_lang_String_;
		private static System.IntPtr id_setOfflineURL_Ljava_lang_String_;
		static System.Delegate cb_setPixelURL_Ljava_lang_String_Z;
		private static System.IntPtr id_setPixelURL_Ljava_lang_String_Z;
		static System.Delegate cb_setPublisherSecret_Ljava_lang_String_Z;
		private static System.IntPtr id_setPublisherSecret_Ljava_lang_String_Z;
		static System.Delegate cb_setSecure_ZZ;
		private static System.IntPtr id_setSecure_ZZ;
		static System.Delegate cb_t;
		private static System.IntPtr id_t;
		static System.Delegate cb_u;
		private static System.IntPtr id_u;
		static System.Delegate cb_update;
		private static System.IntPtr id_update;
		static System.Delegate cb_update_Z;
		private static System.IntPtr id_update_Z;
		static System.Delegate cb_v;
		private static System.IntPtr id_v;
		static System.Delegate cb_w;
		private static System.IntPtr id_w;
		static System.Delegate cb_x;
		private static System.IntPtr id_x;
		static System.Delegate cb_y;
		private static System.IntPtr id_y;

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists, such as one
		/// returned from a Java call. transfer tells the base class whether to take ownership of
		/// javaReference or to keep a reference of its own.
		/// </summary>
		protected Core (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Registers this constructor under the JNI signature ()V, which means no arguments and a
		/// void result.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public Core ()
			: base (
				IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so a nonzero Handle here means the object is
			// already bound to a Java instance and no new Java object is created.
			if (Handle != IntPtr.Zero)
				return;
			// The finally block is empty: the handles created below pass to the wrapper through
			// SetHandle, so nothing is left to release here.
			try {
				// A managed subclass needs an instance of its own Java class, not of Core. The
				// type-based StartCreateInstance resolves that class from GetType(), so new
				// MyCore() allocates an object of the Java class registered for MyCore rather than
				// a plain Core.
				if (GetType () != typeof (Core)) {
					// TransferLocalRef hands the local reference from StartCreateInstance to the
					// wrapper, which then manages its lifetime.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// The Java constructor runs only after SetHandle has bound the handle, so this
					// wrapper is already attached to the object while the constructor runs.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					// This return skips the exact-type path below, so only one Java object is ever
					// created per managed instance.
					return;
				}
				// On the exact-type path the constructor ID is looked up once and cached. The
				// first new Core() resolves <init> with ()V, and later ones reuse id_ctor.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// This follows the same two steps as the subclass path but uses class_ref and the
				// cached ID: allocate the object and bind the handle first, then run <init> on it.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// This call completes construction by invoking the Java <init> on the already
				// bound handle with id_ctor.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
		/// <summary>
		/// Z here is the name of a Java field of type java.util.Timer. In the Ah accessor below, Z
		/// is instead the JNI type code for boolean. The property is protected, so only subclasses
		/// can reach the field.
		/// </summary>
		[global::Android.Runtime.Register ("Z")]
		protected unsafe  global::Java.Util.Timer Z {
			get {
				const string __id = "Z.Ljava/util/Timer;";
				// The field ID is resolved on first access and shared by the getter and the setter
				// through Z_jfieldId.
				if (Z_jfieldId == IntPtr.Zero)
					Z_jfieldId = JNIEnv.GetFieldID (class_ref, "Z", "Ljava/util/Timer;");
				// GetObjectField returns a new local reference, or zero when the Java field holds
				// null.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, Z_jfieldId);
				// GetObject with TransferLocalRef takes over the local reference and yields a
				// Timer wrapper; a zero handle gives null.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Timer> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "Z.Ljava/util/Timer;";
				if (Z_jfieldId == IntPtr.Zero)
					Z_jfieldId = JNIEnv.GetFieldID (class_ref, "Z", "Ljava/util/Timer;");
				// ToLocalJniHandle makes a local reference for value, and a null value stores Java
				// null.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, Z_jfieldId, native_value);
				} finally {
					// The temporary local reference is deleted once the field has been written,
					// even if SetField throws. The field itself keeps the object reachable.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Java String field aa. A string is not wrapped as an object: the getter copies the Java
		/// string into a managed string, and the setter builds a new Java string from value.
		/// </summary>
		[global::Android.Runtime.Register ("aa")]
		protected unsafe  string Aa {
			get {
				const string __id = "aa.Ljava/lang/String;";
				if (aa_jfieldId == IntPtr.Zero)
					aa_jfieldId = JNIEnv.GetFieldID (class_ref, "aa", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, aa_jfieldId);
				// GetString copies the characters and, because of TransferLocalRef, releases the
				// local reference from GetObjectField; a null field yields null.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "aa.Ljava/lang/String;";
				if (aa_jfieldId == IntPtr.Zero)
					aa_jfieldId = JNIEnv.GetFieldID (class_ref, "aa", "Ljava/lang/String;");
				// NewString allocates a fresh Java String as a local reference, which the finally
				// block deletes after SetField has stored it.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, aa_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Field ad holds a java.util.HashMap, exposed as a non-generic IDictionary.
		/// JavaDictionary.FromJniHandle wraps the Java map and takes ownership of the reference
		/// from GetObjectField.
		/// </summary>
		[global::Android.Runtime.Register ("ad")]
		protected unsafe  System.Collections.IDictionary Ad {
			get {
				const string __id = "ad.Ljava/util/HashMap;";
				if (ad_jfieldId == IntPtr.Zero)
					ad_jfieldId = JNIEnv.GetFieldID (class_ref, "ad", "Ljava/util/HashMap;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, ad_jfieldId);
				return JavaDictionary.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "ad.Ljava/util/HashMap;";
				if (ad_jfieldId == IntPtr.Zero)
					ad_jfieldId = JNIEnv.GetFieldID (class_ref, "ad", "Ljava/util/HashMap;");
				// JavaDictionary.ToLocalJniHandle turns value into a local reference to a Java map
				// that SetField can store. The finally block deletes that reference whether or not
				// SetField throws.
				IntPtr native_value = JavaDictionary.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, ad_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// This accessor has the same shape as Ad, for the HashMap field ae. Each get wraps the
		/// current Java map, and each set stores the map that ToLocalJniHandle produces for value
		/// and then releases the temporary reference.
		/// </summary>
		[global::Android.Runtime.Register ("ae")]
		protected unsafe  System.Collections.IDictionary Ae {
			get {
				const string __id = "ae.Ljava/util/HashMap;";
				if (ae_jfieldId == IntPtr.Zero)
					ae_jfieldId = JNIEnv.GetFieldID (class_ref, "ae", "Ljava/util/HashMap;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, ae_jfieldId);
				return JavaDictionary.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "ae.Ljava/util/HashMap;";
				if (ae_jfieldId == IntPtr.Zero)
					ae_jfieldId = JNIEnv.GetFieldID (class_ref, "ae", "Ljava/util/HashMap;");
				IntPtr native_value = JavaDictionary.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, ae_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ag has JNI type J, a 64-bit Java long that maps one to one onto C# long. No
		/// reference is created, so nothing needs deleting.
		/// </summary>
		[global::Android.Runtime.Register ("ag")]
		protected unsafe  long Ag {
			get {
				const string __id = "ag.J";
				if (ag_jfieldId == IntPtr.Zero)
					ag_jfieldId = JNIEnv.GetFieldID (class_ref, "ag", "J");
				long __ret = JNIEnv.GetLongField (Handle, ag_jfieldId);
				return __ret;
			}
			set {
				const string __id = "ag.J";

				if (ag_jfieldId == IntPtr.Zero)
					ag_jfieldId = JNIEnv.GetFieldID (class_ref, "ag", "J");
				try {
					// The long is passed by value, so the finally block has nothing to release.
					JNIEnv.SetField (Handle, ag_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Field ah has JNI type Z, a Java boolean. GetBooleanField returns it directly as a C#
		/// bool, and the setter writes it without any reference handling.
		/// </summary>
		[global::Android.Runtime.Register ("ah")]
		protected unsafe  bool Ah {
			get {
				const string __id = "ah.Z";
				if (ah_jfieldId == IntPtr.Zero)
					ah_jfieldId = JNIEnv.GetFieldID (class_ref, "ah", "Z");
				bool __ret = JNIEnv.GetBooleanField (Handle, ah_jfieldId);
				return __ret;
			}
			set {
				const string __id = "ah.Z";

				if (ah_jfieldId == IntPtr.Zero)
					ah_jfieldId = JNIEnv.GetFieldID (class_ref, "ah", "Z");
				try {
					JNIEnv.SetField (Handle, ah_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Field ai is typed as the nested Java interface Thread.UncaughtExceptionHandler. In a JNI
		/// descriptor, $ separates the outer class Thread from the nested type.
		/// </summary>
		[global::Android.Runtime.Register ("ai")]
		protected unsafe  global::Java.Lang.Thread.IUncaughtExceptionHandler Ai {
			get {
				const string __id = "ai.Ljava/lang/Thread$UncaughtExceptionHandler;";
				if (ai_jfieldId == IntPtr.Zero)
					ai_jfieldId = JNIEnv.GetFieldID (class_ref, "ai", "Ljava/lang/Thread$UncaughtExceptionHandler;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, ai_jfieldId);
				// GetObject<IUncaughtExceptionHandler> returns a managed view of whatever Java
				// object the field holds, and it takes ownership of the local reference from
				// GetObjectField.
				return global::Java.Lang.Object.GetObject<Java.Lang.Thread.IUncaughtExceptionHandler> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "ai.Ljava/lang/Thread$UncaughtExceptionHandler;";
				if (ai_jfieldId == IntPtr.Zero)
					ai_jfieldId = JNIEnv.GetFieldID (class_ref, "ai", "Ljava/lang/Thread$UncaughtExceptionHandler;");
				// Any Java-backed object that implements the interface can be stored. Its
				// temporary local reference is released in finally once the field has been set.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, ai_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Resolves the Java class on demand. The new modifier hides the inherited member, so every
		/// ID lookup in this type targets this class and not a base class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// FindClass fills java_class_handle on the first call and returns the cached
				// handle afterwards.
				return JNIEnv.FindClass ("com/jalvolio/analytics/Core", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass is the Java class that non-virtual calls target. Returning class_ref
		/// means a managed subclass that calls a base member reaches this class's Java code.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Every call below compares ThresholdType with GetType(). If they are equal, the object is
		/// exactly Core and a normal virtual JNI call is made. If they differ, the object is a
		/// managed subclass and gets a non-virtual call, so Java does not dispatch back into the
		/// subclass override and recurse.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Core); }
		}
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate the runtime registers as the native implementation of getAppContext
		/// for managed subclasses. The runtime finds this method through its name, given as the
		/// third argument of the Register attribute on the AppContext getter. The delegate is built
		/// once and then served from cb_getAppContext.
		/// </summary>
		static Delegate GetGetAppContextHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetAppContext as a JNI callback of shape
			// Func<IntPtr, IntPtr, IntPtr>: the JNI environment, the Java this, and the returned
			// object reference.
			if (cb_getAppContext == null)
				cb_getAppContext = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppContext);
			return cb_getAppContext;
		}

		/// <summary>
		/// Java calls this on a managed subclass. jnienv and native__this belong to the calling JNI
		/// frame, so the wrapper is looked up with DoNotTransfer. The property read that follows
		/// dispatches normally, so a subclass override of AppContext runs.
		/// </summary>
		static IntPtr n_GetAppContext (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Context is returned as a new local reference, which JNI hands to the Java caller
			// as the method's result.
			return JNIEnv.ToLocalJniHandle (__this.AppContext);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for setAppContext. Its Action&lt;IntPtr, IntPtr, IntPtr&gt; shape has no return
		/// value and one object argument after the environment and this.
		/// </summary>
		static Delegate GetSetAppContext_Landroid_content_Context_Handler ()
		{
			if (cb_setAppContext_Landroid_content_Context_ == null)
				cb_setAppContext_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppContext_Landroid_content_Context_);
			return cb_setAppContext_Landroid_content_Context_;
		}

		static void n_SetAppContext_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Context reference belongs to the caller, so DoNotTransfer maps it to a
			// wrapper without taking ownership. A null argument gives a null p0.
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AppContext = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getAppContext' and count(parameter)=0]"
		public virtual unsafe global::Android.Content.Context AppContext {
			// This getter maps to Java getAppContext with descriptor ()Landroid/content/Context;,
			// meaning no arguments and a Context result. GetGetAppContextHandler supplies the
			// callback used when a subclass overrides it.
			[global::Android.Runtime.Register ("getAppContext", "()Landroid/content/Context;", "GetGetAppContextHandler")]
			get {
				// The method ID is resolved against class_ref on first use, so the first read of
				// AppContext costs one extra JNI lookup.
				if (id_getAppContext == IntPtr.Zero)
					id_getAppContext = JNIEnv.GetMethodID (class_ref, "getAppContext", "()Landroid/content/Context;");
				try {

					// On a plain Core, GetType() equals ThresholdType and CallObjectMethod
					// dispatches virtually. Take class MyCore : Core that overrides AppContext and
					// reads base.AppContext: the else branch uses CallNonvirtualObjectMethod on
					// ThresholdClass, so Java runs this class's own getAppContext instead of
					// calling back into MyCore. The else branch resolves the method ID on each
					// call instead of reading id_getAppContext.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallObjectMethod  (Handle, id_getAppContext), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAppContext", "()Landroid/content/Context;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// This setter maps to setAppContext with descriptor (Landroid/content/Context;)V: one
			// Context argument and a void result.
			[global::Android.Runtime.Register ("setAppContext", "(Landroid/content/Context;)V", "GetSetAppContext_Landroid_content_Context_Handler")]
			set {
				if (id_setAppContext_Landroid_content_Context_ == IntPtr.Zero)
					id_setAppContext_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "setAppContext", "(Landroid/content/Context;)V");
				try {
					// stackalloc gives a one-slot JValue buffer on the stack that lives until the
					// method returns, long enough for the JNI call. The slot count matches the
					// single parameter in the descriptor.
					JValue* __args = stackalloc JValue [1];
					// A JValue built from a Java-backed object carries that object's existing
					// handle. No new reference is created, so the finally block deletes nothing; a
					// null value is passed as Java null.
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAppContext_Landroid_content_Context_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAppContext", "(Landroid/content/Context;)V"), __args);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for getAppName. Its delegate returns a JNI object reference, which here is a
		/// java.lang.String.
		/// </summary>
		static Delegate GetGetAppNameHandler ()
		{
			if (cb_getAppName == null)
				cb_getAppName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppName);
			return cb_getAppName;
		}

		static IntPtr n_GetAppName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString copies the managed string into a new Java String local reference, which
			// becomes the return value to Java.
			return JNIEnv.NewString (__this.AppName);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getAppName' and count(parameter)=0]"
		public virtual unsafe string AppName {
			// This property has only a getter, mapped to getAppName with descriptor
			// ()Ljava/lang/String;.
			[global::Android.Runtime.Register ("getAppName", "()Ljava/lang/String;", "GetGetAppNameHandler")]
			get {
				if (id_getAppName == IntPtr.Zero)
					id_getAppName = JNIEnv.GetMethodID (class_ref, "getAppName", "()Ljava/lang/String;");
				try {

					// GetString converts the returned Java String and, because of
					// TransferLocalRef, frees the local reference from CallObjectMethod. A Java
					// null becomes null.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAppName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAppName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for getApplicationState. n_GetApplicationState gives the managed property's
		/// value back to Java as a new local reference.
		/// </summary>
		static Delegate GetGetApplicationStateHandler ()
		{
			if (cb_getApplicationState == null)
				cb_getApplicationState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApplicationState);
			return cb_getApplicationState;
		}

		static IntPtr n_GetApplicationState (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ApplicationState);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getApplicationState' and count(parameter)=0]"
		public virtual unsafe global::Com.Jalvolio.Analytics.ApplicationState ApplicationState {
			// Getter for getApplicationState, which returns an ApplicationState object. The result
			// is wrapped with TransferLocalRef, so the wrapper owns the returned local reference.
			[global::Android.Runtime.Register ("getApplicationState", "()Lcom/jalvolio/analytics/ApplicationState;", "GetGetApplicationStateHandler")]
			get {
				if (id_getApplicationState == IntPtr.Zero)
					id_getApplicationState = JNIEnv.GetMethodID (class_ref, "getApplicationState", "()Lcom/jalvolio/analytics/ApplicationState;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.ApplicationState> (JNIEnv.CallObjectMethod  (Handle, id_getApplicationState), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.ApplicationState> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getApplicationState", "()Lcom/jalvolio/analytics/ApplicationState;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for getAutoStartLabels. The value crosses to Java as a HashMap reference
		/// produced by JavaDictionary&lt;string, string&gt;.
		/// </summary>
		static Delegate GetGetAutoStartLabelsHandler ()
		{
			if (cb_getAutoStartLabels == null)
				cb_getAutoStartLabels = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAutoStartLabels);
			return cb_getAutoStartLabels;
		}

		static IntPtr n_GetAutoStartLabels (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a local reference to a map for the managed
			// IDictionary<string, string>. A subclass override may return any IDictionary
			// implementation, not only a Java-backed one.
			return JavaDictionary<string, string>.ToLocalJniHandle (__this.AutoStartLabels);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler for setAutoStartLabels. The map reference arrives as the third IntPtr of the
		/// Action.
		/// </summary>
		static Delegate GetSetAutoStartLabels_Ljava_util_HashMap_Handler ()
		{
			if (cb_setAutoStartLabels_Ljava_util_HashMap_ == null)
				cb_setAutoStartLabels_Ljava_util_HashMap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAutoStartLabels_Ljava_util_HashMap_);
			return cb_setAutoStartLabels_Ljava_util_HashMap_;
		}

		static void n_SetAutoStartLabels_Ljava_util_HashMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle with DoNotTransfer wraps the caller's HashMap without owning the
			// reference. The managed setter then receives it typed as IDictionary<string, string>.
			System.Collections.Generic.IDictionary<string, string> p0 = JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AutoStartLabels = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getAutoStartLabels' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> AutoStartLabels {
			// Getter for getAutoStartLabels with descriptor ()Ljava/util/HashMap;. The
			// string-to-string typing comes from the managed side, because a JNI descriptor
			// carries no type arguments.
			[global::Android.Runtime.Register ("getAutoStartLabels", "()Ljava/util/HashMap;", "GetGetAutoStartLabelsHandler")]
			get {
				if (id_getAutoStartLabels == IntPtr.Zero)
					id_getAutoStartLabels = JNIEnv.GetMethodID (class_ref, "getAutoStartLabels", "()Ljava/util/HashMap;");
				try {

					if (GetType () == ThresholdType)
						return JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getAutoStartLabels), JniHandleOwnership.TransferLocalRef);
					else
						return JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAutoStartLabels", "()Ljava/util/HashMap;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Setter for setAutoStartLabels with descriptor (Ljava/util/HashMap;)V.
			[global::Android.Runtime.Register ("setAutoStartLabels", "(Ljava/util/HashMap;)V", "GetSetAutoStartLabels_Ljava_util_HashMap_Handler")]
			set {
				if (id_setAutoStartLabels_Ljava_util_HashMap_ == IntPtr.Zero)
					id_setAutoStartLabels_Ljava_util_HashMap_ = JNIEnv.GetMethodID (class_ref, "setAutoStartLabels", "(Ljava/util/HashMap;)V");
				// The map reference is created before the try, so the finally block can always
				// delete it, including when the JNI call throws.
				IntPtr native_value = JavaDictionary<string, string>.ToLocalJniHandle (value);
				try {
					JValue* __args = stackalloc JValue [1];
					// The slot holds the raw handle native_value rather than value itself, because
					// value may be a plain managed dictionary with no Java handle of its own.
					__args [0] = new JValue (native_value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAutoStartLabels_Ljava_util_HashMap_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAutoStartLabels", "(Ljava/util/HashMap;)V"), __args);
				} finally {
					// Deleting this local reference frees the temporary that ToLocalJniHandle
					// created for the call.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for getAutoUpdateInterval. The delegate returns long directly, because JNI type
		/// J needs no reference conversion.
		/// </summary>
		static Delegate GetGetAutoUpdateIntervalHandler ()
		{
			if (cb_getAutoUpdateInterval == null)
				cb_getAutoUpdateInterval = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetAutoUpdateInterval);
			return cb_getAutoUpdateInterval;
		}

		static long n_GetAutoUpdateInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The value goes back to Java unchanged as a 64-bit long.
			return __this.AutoUpdateInterval;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getAutoUpdateInterval' and count(parameter)=0]"
		public virtual unsafe long AutoUpdateInterval {
			// Getter for getAutoUpdateInterval with descriptor ()J: no arguments and a long
			// result, read through CallLongMethod or CallNonvirtualLongMethod.
			[global::Android.Runtime.Register ("getAutoUpdateInterval", "()J", "GetGetAutoUpdateIntervalHandler")]
			get {
				if (id_getAutoUpdateInterval == IntPtr.Zero)
					id_getAutoUpdateInterval = JNIEnv.GetMethodID (class_ref, "getAutoUpdateInterval", "()J");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getAutoUpdateInterval);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAutoUpdateInterval", "()J"));
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for getCacheFlusher. It returns the override's CacheFlusher to Java as an object
		/// reference.
		/// </summary>
		static Delegate GetGetCacheFlusherHandler ()
		{
			if (cb_getCacheFlusher == null)
				cb_getCacheFlusher = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCacheFlusher);
			return cb_getCacheFlusher;
		}

		static IntPtr n_GetCacheFlusher (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CacheFlusher);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getCacheFlusher' and count(parameter)=0]"
		public virtual unsafe global::Com.Jalvolio.Utils.CacheFlusher CacheFlusher {
			// Getter for getCacheFlusher. A null Java result becomes a null CacheFlusher.
			[global::Android.Runtime.Register ("getCacheFlusher", "()Lcom/jalvolio/utils/CacheFlusher;", "GetGetCacheFlusherHandler")]
			get {
				if (id_getCacheFlusher == IntPtr.Zero)
					id_getCacheFlusher = JNIEnv.GetMethodID (class_ref, "getCacheFlusher", "()Lcom/jalvolio/utils/CacheFlusher;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.CacheFlusher> (JNIEnv.CallObjectMethod  (Handle, id_getCacheFlusher), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.CacheFlusher> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCacheFlusher", "()Lcom/jalvolio/utils/CacheFlusher;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for getCacheFlushingInterval, a long-valued getter whose value passes through
		/// unchanged.
		/// </summary>
		static Delegate GetGetCacheFlushingIntervalHandler ()
		{
			if (cb_getCacheFlushingInterval == null)
				cb_getCacheFlushingInterval = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetCacheFlushingInterval);
			return cb_getCacheFlushingInterval;
		}

		static long n_GetCacheFlushingInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CacheFlushingInterval;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getCacheFlushingInterval' and count(parameter)=0]"
		public virtual unsafe long CacheFlushingInterval {
			// Getter for getCacheFlushingInterval with descriptor ()J.
			[global::Android.Runtime.Register ("getCacheFlushingInterval", "()J", "GetGetCacheFlushingIntervalHandler")]
			get {
				if (id_getCacheFlushingInterval == IntPtr.Zero)
					id_getCacheFlushingInterval = JNIEnv.GetMethodID (class_ref, "getCacheFlushingInterval", "()J");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getCacheFlushingInterval);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCacheFlushingInterval", "()J"));
				} finally {
				}
			}
		}

#pragma warning disable 0169
		static Delegate GetGetCacheMaxBatchFilesHandler ()
		{
			if (cb_getCacheMaxBatchFiles == null)
				cb_getCacheMaxBatchFiles = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCacheMaxBatchFiles);
			return cb_getCacheMaxBatchFiles;
		}

		static int n_GetCacheMaxBatchFiles (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CacheMaxBatchFiles;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getCacheMaxBatchFiles' and count(parameter)=0]"
		public virtual unsafe int CacheMaxBatchFiles {
			// Getter for getCacheMaxBatchFiles with descriptor ()I, read through CallIntMethod or
			// CallNonvirtualIntMethod.
			[global::Android.Runtime.Register ("getCacheMaxBatchFiles", "()I", "GetGetCacheMaxBatchFilesHandler")]
			get {
				if (id_getCacheMaxBatchFiles == IntPtr.Zero)
					id_getCacheMaxBatchFiles = JNIEnv.GetMethodID (class_ref, "getCacheMaxBatchFiles", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getCacheMaxBatchFiles);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCacheMaxBatchFiles", "()I"));
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for getCacheMaxFlushesInARow, which is int-valued like CacheMaxBatchFiles.
		/// </summary>
		static Delegate GetGetCacheMaxFlushesInARowHandler ()
		{
			if (cb_getCacheMaxFlushesInARow == null)
				cb_getCacheMaxFlushesInARow = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCacheMaxFlushesInARow);
			return cb_getCacheMaxFlushesInARow;
		}

		static int n_GetCacheMaxFlushesInARow (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CacheMaxFlushesInARow;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getCacheMaxFlushesInARow' and count(parameter)=0]"
		public virtual unsafe int CacheMaxFlushesInARow {
			// Getter for getCacheMaxFlushesInARow with descriptor ()I.
			[global::Android.Runtime.Register ("getCacheMaxFlushesInARow", "()I", "GetGetCacheMaxFlushesInARowHandler")]
			get {
				if (id_getCacheMaxFlushesInARow == IntPtr.Zero)
					id_getCacheMaxFlushesInARow = JNIEnv.GetMethodID (class_ref, "getCacheMaxFlushesInARow", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getCacheMaxFlushesInARow);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCacheMaxFlushesInARow", "()I"));
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for getCacheMaxMeasurements, another int-valued getter.
		/// </summary>
		static Delegate GetGetCacheMaxMeasurementsHandler ()
		{
			if (cb_getCacheMaxMeasurements == null)
				cb_getCacheMaxMeasurements = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCacheMaxMeasurements);
			return cb_getCacheMaxMeasurements;
		}

		static int n_GetCacheMaxMeasurements (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CacheMaxMeasurements;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getCacheMaxMeasurements' and count(parameter)=0]"
		public virtual unsafe int CacheMaxMeasurements {
			// Getter for getCacheMaxMeasurements with descriptor ()I.
			[global::Android.Runtime.Register ("getCacheMaxMeasurements", "()I", "GetGetCacheMaxMeasurementsHandler")]
			get {
				if (id_getCacheMaxMeasurements == IntPtr.Zero)
					id_getCacheMaxMeasurements = JNIEnv.GetMethodID (class_ref, "getCacheMaxMeasurements", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getCacheMaxMeasurements);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCacheMaxMeasurements", "()I"));
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for getCacheMeasurementExpiry. Its JNI type is J, so the delegate returns long.
		/// </summary>
		static Delegate GetGetCacheMeasurementExpiryHandler ()
		{
			if (cb_getCacheMeasurementExpiry == null)
				cb_getCacheMeasurementExpiry = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetCacheMeasurementExpiry);
			return cb_getCacheMeasurementExpiry;
		}

		static long n_GetCacheMeasurementExpiry (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CacheMeasurementExpiry;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getCacheMeasurementExpiry' and count(parameter)=0]"
		public virtual unsafe long CacheMeasurementExpiry {
			// Getter for getCacheMeasurementExpiry with descriptor ()J.
			[global::Android.Runtime.Register ("getCacheMeasurementExpiry", "()J", "GetGetCacheMeasurementExpiryHandler")]
			get {
				if (id_getCacheMeasurementExpiry == IntPtr.Zero)
					id_getCacheMeasurementExpiry = JNIEnv.GetMethodID (class_ref, "getCacheMeasurementExpiry", "()J");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getCacheMeasurementExpiry);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCacheMeasurementExpiry", "()J"));
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for getCacheMinutesToRetry. Its JNI type is J, so the delegate returns long
		/// rather than int.
		/// </summary>
		static Delegate GetGetCacheMinutesToRetryHandler ()
		{
			if (cb_getCacheMinutesToRetry == null)
				cb_getCacheMinutesToRetry = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetCacheMinutesToRetry);
			return cb_getCacheMinutesToRetry;
		}

		static long n_GetCacheMinutesToRetry (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CacheMinutesToRetry;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getCacheMinutesToRetry' and count(parameter)=0]"
		public virtual unsafe long CacheMinutesToRetry {
			// Getter for getCacheMinutesToRetry with descriptor ()J, read through CallLongMethod.
			[global::Android.Runtime.Register ("getCacheMinutesToRetry", "()J", "GetGetCacheMinutesToRetryHandler")]
			get {
				if (id_getCacheMinutesToRetry == IntPtr.Zero)
					id_getCacheMinutesToRetry = JNIEnv.GetMethodID (class_ref, "getCacheMinutesToRetry", "()J");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getCacheMinutesToRetry);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCacheMinutesToRetry", "()J"));
				} finally {
				}
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='isSecure' and count(parameter)=0]"
		public virtual unsafe bool IsSecure {
			// This property has only a getter, mapped to isSecure with descriptor ()Z: a Java
			// boolean returned as bool.
			[global::Android.Runtime.Register ("isSecure", "()Z", "GetIsSecureHandler")]
			get {
				if (id_isSecure == IntPtr.Zero)
					id_isSecure = JNIEnv.GetMethodID (class_ref, "isSecure", "()Z");
				try {
					// The same ThresholdType test chooses between CallBooleanMethod and
					// CallNonvirtualBooleanMethod.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isSecure);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isSecure", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getKeepAliveAlarmReceiver handler. The matching method ID is
		/// id_getKeepAliveAlarmReceiver, declared with the other IDs.
		/// </summary>
		static Delegate cb_getKeepAliveAlarmReceiver;
#pragma warning disable 0169
		static Delegate GetGetKeepAliveAlarmReceiverHandler ()
		{
			if (cb_getKeepAliveAlarmReceiver == null)
				cb_getKeepAliveAlarmReceiver = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetKeepAliveAlarmReceiver);
			return cb_getKeepAliveAlarmReceiver;
		}

		static IntPtr n_GetKeepAliveAlarmReceiver (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.KeepAliveAlarmReceiver);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getKeepAliveAlarmReceiver' and count(parameter)=0]"
		public virtual unsafe global::Com.Jalvolio.Applications.KeepAliveAlarmReceiver KeepAliveAlarmReceiver {
			// Getter for getKeepAliveAlarmReceiver. Its result type sits in a different Java
			// package from this class, so the descriptor spells that type's full package path.
			[global::Android.Runtime.Register ("getKeepAliveAlarmReceiver", "()Lcom/jalvolio/applications/KeepAliveAlarmReceiver;", "GetGetKeepAliveAlarmReceiverHandler")]
			get {
				if (id_getKeepAliveAlarmReceiver == IntPtr.Zero)
					id_getKeepAliveAlarmReceiver = JNIEnv.GetMethodID (class_ref, "getKeepAliveAlarmReceiver", "()Lcom/jalvolio/applications/KeepAliveAlarmReceiver;");
				try {
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Applications.KeepAliveAlarmReceiver> (JNIEnv.CallObjectMethod  (Handle, id_getKeepAliveAlarmReceiver), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Applications.KeepAliveAlarmReceiver> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getKeepAliveAlarmReceiver", "()Lcom/jalvolio/applications/KeepAliveAlarmReceiver;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getLabels handler.
		/// </summary>
		static Delegate cb_getLabels;
#pragma warning disable 0169
		static Delegate GetGetLabelsHandler ()
		{
			if (cb_getLabels == null)
				cb_getLabels = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLabels);
			return cb_getLabels;
		}

		static IntPtr n_GetLabels (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns Labels to Java as a HashMap local reference built by JavaDictionary<string,
			// string>.
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.Labels);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getLabels' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> Labels {
			// This property has only a getter, mapped to getLabels with descriptor
			// ()Ljava/util/HashMap;.
			[global::Android.Runtime.Register ("getLabels", "()Ljava/util/HashMap;", "GetGetLabelsHandler")]
			get {
				if (id_getLabels == IntPtr.Zero)
					id_getLabels = JNIEnv.GetMethodID (class_ref, "getLabels", "()Ljava/util/HashMap;");
				try {
					// The returned HashMap reference is wrapped as IDictionary<string, string>,
					// and the wrapper owns it through TransferLocalRef.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getLabels), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLabels", "()Ljava/util/HashMap;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getLiveTransmissionMode handler.
		/// </summary>
		static Delegate cb_getLiveTransmissionMode;
#pragma warning disable 0169
		static Delegate GetGetLiveTransmissionModeHandler ()
		{
			if (cb_getLiveTransmissionMode == null)
				cb_getLiveTransmissionMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLiveTransmissionMode);
			return cb_getLiveTransmissionMode;
		}

		static IntPtr n_GetLiveTransmissionMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.LiveTransmissionMode);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getLiveTransmissionMode' and count(parameter)=0]"
		public virtual unsafe global::Com.Jalvolio.Utils.TransmissionMode LiveTransmissionMode {
			// Getter for getLiveTransmissionMode. It returns the same TransmissionMode type as
			// OfflineTransmissionMode but through a separate Java method with its own ID.
			[global::Android.Runtime.Register ("getLiveTransmissionMode", "()Lcom/jalvolio/utils/TransmissionMode;", "GetGetLiveTransmissionModeHandler")]
			get {
				if (id_getLiveTransmissionMode == IntPtr.Zero)
					id_getLiveTransmissionMode = JNIEnv.GetMethodID (class_ref, "getLiveTransmissionMode", "()Lcom/jalvolio/utils/TransmissionMode;");
				try {
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.TransmissionMode> (JNIEnv.CallObjectMethod  (Handle, id_getLiveTransmissionMode), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.TransmissionMode> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLiveTransmissionMode", "()Lcom/jalvolio/utils/TransmissionMode;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getMeasurementDispatcher handler.
		/// </summary>
		static Delegate cb_getMeasurementDispatcher;
#pragma warning disable 0169
		static Delegate GetGetMeasurementDispatcherHandler ()
		{
			if (cb_getMeasurementDispatcher == null)
				cb_getMeasurementDispatcher = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMeasurementDispatcher);
			return cb_getMeasurementDispatcher;
		}

		static IntPtr n_GetMeasurementDispatcher (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MeasurementDispatcher);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getMeasurementDispatcher' and count(parameter)=0]"
		public virtual unsafe global::Com.Jalvolio.Measurement.MeasurementDispatcher MeasurementDispatcher {
			// Getter for getMeasurementDispatcher, which returns a MeasurementDispatcher wrapper
			// that owns the returned reference.
			[global::Android.Runtime.Register ("getMeasurementDispatcher", "()Lcom/jalvolio/measurement/MeasurementDispatcher;", "GetGetMeasurementDispatcherHandler")]
			get {
				if (id_getMeasurementDispatcher == IntPtr.Zero)
					id_getMeasurementDispatcher = JNIEnv.GetMethodID (class_ref, "getMeasurementDispatcher", "()Lcom/jalvolio/measurement/MeasurementDispatcher;");
				try {
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Measurement.MeasurementDispatcher> (JNIEnv.CallObjectMethod  (Handle, id_getMeasurementDispatcher), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Measurement.MeasurementDispatcher> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMeasurementDispatcher", "()Lcom/jalvolio/measurement/MeasurementDispatcher;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getOfflineCache handler.
		/// </summary>
		static Delegate cb_getOfflineCache;
#pragma warning disable 0169
		static Delegate GetGetOfflineCacheHandler ()
		{
			if (cb_getOfflineCache == null)
				cb_getOfflineCache = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOfflineCache);
			return cb_getOfflineCache;
		}

		static IntPtr n_GetOfflineCache (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OfflineCache);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getOfflineCache' and count(parameter)=0]"
		public virtual unsafe global::Com.Jalvolio.Utils.OfflineMeasurementsCache OfflineCache {
			// Getter for getOfflineCache. The property takes its name from the Java getter, while
			// its type is OfflineMeasurementsCache.
			[global::Android.Runtime.Register ("getOfflineCache", "()Lcom/jalvolio/utils/OfflineMeasurementsCache;", "GetGetOfflineCacheHandler")]
			get {
				if (id_getOfflineCache == IntPtr.Zero)
					id_getOfflineCache = JNIEnv.GetMethodID (class_ref, "getOfflineCache", "()Lcom/jalvolio/utils/OfflineMeasurementsCache;");
				try {
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.OfflineMeasurementsCache> (JNIEnv.CallObjectMethod  (Handle, id_getOfflineCache), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.OfflineMeasurementsCache> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOfflineCache", "()Lcom/jalvolio/utils/OfflineMeasurementsCache;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getOfflineTransmissionMode handler.
		/// </summary>
		static Delegate cb_getOfflineTransmissionMode;
#pragma warning disable 0169
		static Delegate GetGetOfflineTransmissionModeHandler ()
		{
			if (cb_getOfflineTransmissionMode == null)
				cb_getOfflineTransmissionMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOfflineTransmissionMode);
			return cb_getOfflineTransmissionMode;
		}

		static IntPtr n_GetOfflineTransmissionMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OfflineTransmissionMode);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getOfflineTransmissionMode' and count(parameter)=0]"
		public virtual unsafe global::Com.Jalvolio.Utils.TransmissionMode OfflineTransmissionMode {
			// Getter for getOfflineTransmissionMode, with descriptor
			// ()Lcom/jalvolio/utils/TransmissionMode;.
			[global::Android.Runtime.Register ("getOfflineTransmissionMode", "()Lcom/jalvolio/utils/TransmissionMode;", "GetGetOfflineTransmissionModeHandler")]
			get {
				if (id_getOfflineTransmissionMode == IntPtr.Zero)
					id_getOfflineTransmissionMode = JNIEnv.GetMethodID (class_ref, "getOfflineTransmissionMode", "()Lcom/jalvolio/utils/TransmissionMode;");
				try {
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.TransmissionMode> (JNIEnv.CallObjectMethod  (Handle, id_getOfflineTransmissionMode), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.TransmissionMode> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOfflineTransmissionMode", "()Lcom/jalvolio/utils/TransmissionMode;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getPixelURL handler.
		/// </summary>
		static Delegate cb_getPixelURL;
#pragma warning disable 0169
		static Delegate GetGetPixelURLHandler ()
		{
			if (cb_getPixelURL == null)
				cb_getPixelURL = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPixelURL);
			return cb_getPixelURL;
		}

		static IntPtr n_GetPixelURL (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string becomes a new Java String local reference that Java receives as
			// the result.
			return JNIEnv.NewString (__this.PixelURL);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getPixelURL' and count(parameter)=0]"
		public virtual unsafe string PixelURL {
			// Getter for getPixelURL. The property keeps the Java method's capitalization of URL.
			[global::Android.Runtime.Register ("getPixelURL", "()Ljava/lang/String;", "GetGetPixelURLHandler")]
			get {
				if (id_getPixelURL == IntPtr.Zero)
					id_getPixelURL = JNIEnv.GetMethodID (class_ref, "getPixelURL", "()Ljava/lang/String;");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getPixelURL), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPixelURL", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getPreviousGenesis handler.
		/// </summary>
		static Delegate cb_getPreviousGenesis;
#pragma warning disable 0169
		static Delegate GetGetPreviousGenesisHandler ()
		{
			if (cb_getPreviousGenesis == null)
				cb_getPreviousGenesis = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetPreviousGenesis);
			return cb_getPreviousGenesis;
		}

		static long n_GetPreviousGenesis (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PreviousGenesis;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getPreviousGenesis' and count(parameter)=0]"
		public virtual unsafe long PreviousGenesis {
			// Getter for getPreviousGenesis with descriptor ()J, returned as long.
			[global::Android.Runtime.Register ("getPreviousGenesis", "()J", "GetGetPreviousGenesisHandler")]
			get {
				if (id_getPreviousGenesis == IntPtr.Zero)
					id_getPreviousGenesis = JNIEnv.GetMethodID (class_ref, "getPreviousGenesis", "()J");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getPreviousGenesis);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPreviousGenesis", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getPreviousVersion handler.
		/// </summary>
		static Delegate cb_getPreviousVersion;
#pragma warning disable 0169
		static Delegate GetGetPreviousVersionHandler ()
		{
			if (cb_getPreviousVersion == null)
				cb_getPreviousVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPreviousVersion);
			return cb_getPreviousVersion;
		}

		static IntPtr n_GetPreviousVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.PreviousVersion);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getPreviousVersion' and count(parameter)=0]"
		public virtual unsafe string PreviousVersion {
			// Getter for getPreviousVersion with descriptor ()Ljava/lang/String;. A Java null
			// becomes null.
			[global::Android.Runtime.Register ("getPreviousVersion", "()Ljava/lang/String;", "GetGetPreviousVersionHandler")]
			get {
				if (id_getPreviousVersion == IntPtr.Zero)
					id_getPreviousVersion = JNIEnv.GetMethodID (class_ref, "getPreviousVersion", "()Ljava/lang/String;");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getPreviousVersion), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPreviousVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getPublisherSecret handler.
		/// </summary>
		static Delegate cb_getPublisherSecret;
#pragma warning disable 0169
		static Delegate GetGetPublisherSecretHandler ()
		{
			if (cb_getPublisherSecret == null)
				cb_getPublisherSecret = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPublisherSecret);
			return cb_getPublisherSecret;
		}

		static IntPtr n_GetPublisherSecret (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.PublisherSecret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getPublisherSecret' and count(parameter)=0]"
		public virtual unsafe string PublisherSecret {
			// Getter for getPublisherSecret. The string is copied out of Java and its local
			// reference freed.
			[global::Android.Runtime.Register ("getPublisherSecret", "()Ljava/lang/String;", "GetGetPublisherSecretHandler")]
			get {
				if (id_getPublisherSecret == IntPtr.Zero)
					id_getPublisherSecret = JNIEnv.GetMethodID (class_ref, "getPublisherSecret", "()Ljava/lang/String;");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getPublisherSecret), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPublisherSecret", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getQueue handler.
		/// </summary>
		static Delegate cb_getQueue;
#pragma warning disable 0169
		static Delegate GetGetQueueHandler ()
		{
			if (cb_getQueue == null)
				cb_getQueue = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetQueue);
			return cb_getQueue;
		}

		static IntPtr n_GetQueue (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Queue);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getQueue' and count(parameter)=0]"
		public virtual unsafe global::Com.Jalvolio.Utils.DispatchQueue Queue {
			// Getter for getQueue, which returns a DispatchQueue wrapper.
			[global::Android.Runtime.Register ("getQueue", "()Lcom/jalvolio/utils/DispatchQueue;", "GetGetQueueHandler")]
			get {
				if (id_getQueue == IntPtr.Zero)
					id_getQueue = JNIEnv.GetMethodID (class_ref, "getQueue", "()Lcom/jalvolio/utils/DispatchQueue;");
				try {
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.DispatchQueue> (JNIEnv.CallObjectMethod  (Handle, id_getQueue), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.DispatchQueue> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getQueue", "()Lcom/jalvolio/utils/DispatchQueue;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getRunsCount handler.
		/// </summary>
		static Delegate cb_getRunsCount;
#pragma warning disable 0169
		static Delegate GetGetRunsCountHandler ()
		{
			if (cb_getRunsCount == null)
				cb_getRunsCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRunsCount);
			return cb_getRunsCount;
		}

		static int n_GetRunsCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RunsCount;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getRunsCount' and count(parameter)=0]"
		public virtual unsafe int RunsCount {
			// Getter for getRunsCount with descriptor ()I, returned as int.
			[global::Android.Runtime.Register ("getRunsCount", "()I", "GetGetRunsCountHandler")]
			get {
				if (id_getRunsCount == IntPtr.Zero)
					id_getRunsCount = JNIEnv.GetMethodID (class_ref, "getRunsCount", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getRunsCount);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRunsCount", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getSalt handler.
		/// </summary>
		static Delegate cb_getSalt;
#pragma warning disable 0169
		static Delegate GetGetSaltHandler ()
		{
			if (cb_getSalt == null)
				cb_getSalt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSalt);
			return cb_getSalt;
		}

		static IntPtr n_GetSalt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Salt);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getSalt' and count(parameter)=0]"
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe string Salt {
			// Getter for getSalt. The Obsolete attribute above makes any managed use of Salt
			// produce a compiler warning.
			[global::Android.Runtime.Register ("getSalt", "()Ljava/lang/String;", "GetGetSaltHandler")]
			get {
				if (id_getSalt == IntPtr.Zero)
					id_getSalt = JNIEnv.GetMethodID (class_ref, "getSalt", "()Ljava/lang/String;");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSalt), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSalt", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getSessionState handler.
		/// </summary>
		static Delegate cb_getSessionState;
#pragma warning disable 0169
		static Delegate GetGetSessionStateHandler ()
		{
			if (cb_getSessionState == null)
				cb_getSessionState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSessionState);
			return cb_getSessionState;
		}

		static IntPtr n_GetSessionState (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SessionState);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getSessionState' and count(parameter)=0]"
		public virtual unsafe global::Com.Jalvolio.Analytics.SessionState SessionState {
			// Getter for getSessionState, which returns a SessionState wrapper.
			[global::Android.Runtime.Register ("getSessionState", "()Lcom/jalvolio/analytics/SessionState;", "GetGetSessionStateHandler")]
			get {
				if (id_getSessionState == IntPtr.Zero)
					id_getSessionState = JNIEnv.GetMethodID (class_ref, "getSessionState", "()Lcom/jalvolio/analytics/SessionState;");
				try {
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.SessionState> (JNIEnv.CallObjectMethod  (Handle, id_getSessionState), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.SessionState> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSessionState", "()Lcom/jalvolio/analytics/SessionState;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getStorage handler.
		/// </summary>
		static Delegate cb_getStorage;
#pragma warning disable 0169
		static Delegate GetGetStorageHandler ()
		{
			if (cb_getStorage == null)
				cb_getStorage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStorage);
			return cb_getStorage;
		}

		static IntPtr n_GetStorage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Storage);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getStorage' and count(parameter)=0]"
		public virtual unsafe global::Com.Jalvolio.Utils.Storage Storage {
			// Getter for getStorage, which returns a Storage wrapper. The protected method B
			// reaches a Java method b that also returns a Storage.
			[global::Android.Runtime.Register ("getStorage", "()Lcom/jalvolio/utils/Storage;", "GetGetStorageHandler")]
			get {
				if (id_getStorage == IntPtr.Zero)
					id_getStorage = JNIEnv.GetMethodID (class_ref, "getStorage", "()Lcom/jalvolio/utils/Storage;");
				try {
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.Storage> (JNIEnv.CallObjectMethod  (Handle, id_getStorage), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.Storage> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStorage", "()Lcom/jalvolio/utils/Storage;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getTaskExecutor handler.
		/// </summary>
		static Delegate cb_getTaskExecutor;
#pragma warning disable 0169
		static Delegate GetGetTaskExecutorHandler ()
		{
			if (cb_getTaskExecutor == null)
				cb_getTaskExecutor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTaskExecutor);
			return cb_getTaskExecutor;
		}

		static IntPtr n_GetTaskExecutor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TaskExecutor);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getTaskExecutor' and count(parameter)=0]"
		public virtual unsafe global::Com.Jalvolio.Utils.Task.TaskExecutor TaskExecutor {
			// Getter for getTaskExecutor. The lowercase Java package segment task appears as the
			// namespace segment Task in the managed type name.
			[global::Android.Runtime.Register ("getTaskExecutor", "()Lcom/jalvolio/utils/task/TaskExecutor;", "GetGetTaskExecutorHandler")]
			get {
				if (id_getTaskExecutor == IntPtr.Zero)
					id_getTaskExecutor = JNIEnv.GetMethodID (class_ref, "getTaskExecutor", "()Lcom/jalvolio/utils/task/TaskExecutor;");
				try {
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.Task.TaskExecutor> (JNIEnv.CallObjectMethod  (Handle, id_getTaskExecutor), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.Task.TaskExecutor> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTaskExecutor", "()Lcom/jalvolio/utils/task/TaskExecutor;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getVersion handler.
		/// </summary>
		static Delegate cb_getVersion;
#pragma warning disable 0169
		static Delegate GetGetVersionHandler ()
		{
			if (cb_getVersion == null)
				cb_getVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVersion);
			return cb_getVersion;
		}

		static IntPtr n_GetVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Version);
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter for getVersion with descriptor ()Ljava/lang/String;, registered through
		/// RegisterAttribute, which is the same attribute as Register under its full class name.
		/// </summary>
		public virtual unsafe string Version {
			[global::Android.Runtime.RegisterAttribute ("getVersion", "()Ljava/lang/String;", "GetGetVersionHandler")]
			get {
				if (id_getVersion == IntPtr.Zero)
					id_getVersion = JNIEnv.GetMethodID (class_ref, "getVersion", "()Ljava/lang/String;");
				try {

					// Casting to object before GetType() calls the object method directly; the
					// result is the same runtime type that the other members compare.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getVersion), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getVisitorId handler.
		/// </summary>
		static Delegate cb_getVisitorId;
#pragma warning disable 0169
		static Delegate GetGetVisitorIdHandler ()
		{
			if (cb_getVisitorId == null)
				cb_getVisitorId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVisitorId);
			return cb_getVisitorId;
		}

		static IntPtr n_GetVisitorId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.VisitorId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter for getVisitorId. It follows the same dispatch and string conversion as Version.
		/// </summary>
		public virtual unsafe string VisitorId {
			[global::Android.Runtime.RegisterAttribute ("getVisitorId", "()Ljava/lang/String;", "GetGetVisitorIdHandler")]
			get {
				if (id_getVisitorId == IntPtr.Zero)
					id_getVisitorId = JNIEnv.GetMethodID (class_ref, "getVisitorId", "()Ljava/lang/String;");
				try {

					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getVisitorId), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVisitorId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the no-argument overload of Java method a.
		/// </summary>
		static Delegate cb_a;
#pragma warning disable 0169
		static Delegate GetAHandler ()
		{
			if (cb_a == null)
				cb_a = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_A);
			return cb_a;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides A(); it forwards to the managed
		/// override with no arguments.
		/// </summary>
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
			// Protected virtual wrapper for Java method a with descriptor ()V. Being protected, it
			// can be called or overridden only from subclasses.
			if (id_a == IntPtr.Zero)
				id_a = JNIEnv.GetMethodID (class_ref, "a", "()V");
			try {

				// A subclass that overrides A and calls base.A() reaches the else branch, which
				// runs this class's Java a() non-virtually.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_a);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the a overload that takes a Context and a Storage and returns this
		/// class.
		/// </summary>
		static Delegate cb_a_Landroid_content_Context_Lcom_jalvolio_utils_Storage_;
#pragma warning disable 0169
		static Delegate GetA_Landroid_content_Context_Lcom_jalvolio_utils_Storage_Handler ()
		{
			if (cb_a_Landroid_content_Context_Lcom_jalvolio_utils_Storage_ == null)
				cb_a_Landroid_content_Context_Lcom_jalvolio_utils_Storage_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_A_Landroid_content_Context_Lcom_jalvolio_utils_Storage_);
			return cb_a_Landroid_content_Context_Lcom_jalvolio_utils_Storage_;
		}

		/// <summary>
		/// The Func has five IntPtr slots: the environment, this, two arguments, and the result.
		/// </summary>
		static IntPtr n_A_Landroid_content_Context_Lcom_jalvolio_utils_Storage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvolio.Utils.Storage p1 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.Storage> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Both incoming references were mapped with DoNotTransfer above, so the override
			// receives wrappers that do not own the caller's references.
			global::Com.Jalvolio.Analytics.Core __ret = __this.A (p0, p1);
			// The Core result from the override is turned into a new local reference for the Java
			// caller; null becomes Java null.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='a' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.jalvolio.utils.Storage']]"
		[global::Android.Runtime.RegisterAttribute ("a", "(Landroid/content/Context;Lcom/jalvolio/utils/Storage;)Lcom/jalvolio/analytics/Core;", "GetA_Landroid_content_Context_Lcom_jalvolio_utils_Storage_Handler")]
		protected virtual unsafe global::Com.Jalvolio.Analytics.Core A (global::Android.Content.Context p0, global::Com.Jalvolio.Utils.Storage p1)
		{
			// Descriptor
			// (Landroid/content/Context;Lcom/jalvolio/utils/Storage;)Lcom/jalvolio/analytics/Core;
			// means two object parameters, Context then Storage, with a result of this class.
			if (id_a_Landroid_content_Context_Lcom_jalvolio_utils_Storage_ == IntPtr.Zero)
				id_a_Landroid_content_Context_Lcom_jalvolio_utils_Storage_ = JNIEnv.GetMethodID (class_ref, "a", "(Landroid/content/Context;Lcom/jalvolio/utils/Storage;)Lcom/jalvolio/analytics/Core;");
			try {
				// Two JValue slots in descriptor order: slot 0 is the Context and slot 1 is the
				// Storage. Swapping them would pass each object where Java expects the other type.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);

				// The returned reference is wrapped through GetObject<Core>, which takes ownership
				// of it with TransferLocalRef.
				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (JNIEnv.CallObjectMethod (Handle, id_a_Landroid_content_Context_Lcom_jalvolio_utils_Storage_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Landroid/content/Context;Lcom/jalvolio/utils/Storage;)Lcom/jalvolio/analytics/Core;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the a overload that takes one boolean.
		/// </summary>
		static Delegate cb_a_Z;
#pragma warning disable 0169
		static Delegate GetA_ZHandler ()
		{
			if (cb_a_Z == null)
				cb_a_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_A_Z);
			return cb_a_Z;
		}

		/// <summary>
		/// A Java boolean arrives by value as bool, so p0 needs no conversion before the call.
		/// </summary>
		static void n_A_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.A (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='a' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.RegisterAttribute ("a", "(Z)V", "GetA_ZHandler")]
		protected virtual unsafe void A (bool p0)
		{
			// Descriptor (Z)V: one boolean argument and a void result.
			if (id_a_Z == IntPtr.Zero)
				id_a_Z = JNIEnv.GetMethodID (class_ref, "a", "(Z)V");
			try {
				// JValue(bool) stores the value as a JNI boolean in the single slot.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_a_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Z)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the a overload that takes one ApplicationState.
		/// </summary>
		static Delegate cb_a_Lcom_jalvolio_analytics_ApplicationState_;
#pragma warning disable 0169
		static Delegate GetA_Lcom_jalvolio_analytics_ApplicationState_Handler ()
		{
			if (cb_a_Lcom_jalvolio_analytics_ApplicationState_ == null)
				cb_a_Lcom_jalvolio_analytics_ApplicationState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_A_Lcom_jalvolio_analytics_ApplicationState_);
			return cb_a_Lcom_jalvolio_analytics_ApplicationState_;
		}

		/// <summary>
		/// The ApplicationState argument is mapped without taking ownership before the override is
		/// called.
		/// </summary>
		static void n_A_Lcom_jalvolio_analytics_ApplicationState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvolio.Analytics.ApplicationState p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.ApplicationState> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.A (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='a' and count(parameter)=1 and parameter[1][@type='com.jalvolio.analytics.ApplicationState']]"
		[global::Android.Runtime.RegisterAttribute ("a", "(Lcom/jalvolio/analytics/ApplicationState;)V", "GetA_Lcom_jalvolio_analytics_ApplicationState_Handler")]
		protected virtual unsafe void A (global::Com.Jalvolio.Analytics.ApplicationState p0)
		{
			// Descriptor (Lcom/jalvolio/analytics/ApplicationState;)V: one ApplicationState
			// argument and a void result.
			if (id_a_Lcom_jalvolio_analytics_ApplicationState_ == IntPtr.Zero)
				id_a_Lcom_jalvolio_analytics_ApplicationState_ = JNIEnv.GetMethodID (class_ref, "a", "(Lcom/jalvolio/analytics/ApplicationState;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_a_Lcom_jalvolio_analytics_ApplicationState_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Lcom/jalvolio/analytics/ApplicationState;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the a overload that takes two ApplicationState values.
		/// </summary>
		static Delegate cb_a_Lcom_jalvolio_analytics_ApplicationState_Lcom_jalvolio_analytics_ApplicationState_;
#pragma warning disable 0169
		static Delegate GetA_Lcom_jalvolio_analytics_ApplicationState_Lcom_jalvolio_analytics_ApplicationState_Handler ()
		{
			if (cb_a_Lcom_jalvolio_analytics_ApplicationState_Lcom_jalvolio_analytics_ApplicationState_ == null)
				cb_a_Lcom_jalvolio_analytics_ApplicationState_Lcom_jalvolio_analytics_ApplicationState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_A_Lcom_jalvolio_analytics_ApplicationState_Lcom_jalvolio_analytics_ApplicationState_);
			return cb_a_Lcom_jalvolio_analytics_ApplicationState_Lcom_jalvolio_analytics_ApplicationState_;
		}

		/// <summary>
		/// Both arguments are mapped in order, p0 then p1, and passed to the override in that
		/// order.
		/// </summary>
		static void n_A_Lcom_jalvolio_analytics_ApplicationState_Lcom_jalvolio_analytics_ApplicationState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvolio.Analytics.ApplicationState p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.ApplicationState> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvolio.Analytics.ApplicationState p1 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.ApplicationState> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.A (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='a' and count(parameter)=2 and parameter[1][@type='com.jalvolio.analytics.ApplicationState'] and parameter[2][@type='com.jalvolio.analytics.ApplicationState']]"
		[global::Android.Runtime.RegisterAttribute ("a", "(Lcom/jalvolio/analytics/ApplicationState;Lcom/jalvolio/analytics/ApplicationState;)V", "GetA_Lcom_jalvolio_analytics_ApplicationState_Lcom_jalvolio_analytics_ApplicationState_Handler")]
		protected virtual unsafe void A (global::Com.Jalvolio.Analytics.ApplicationState p0, global::Com.Jalvolio.Analytics.ApplicationState p1)
		{
			// Descriptor with two ApplicationState parameters and a void result. It differs from
			// the one-argument overload only in parameter count, so the two IDs are cached
			// separately.
			if (id_a_Lcom_jalvolio_analytics_ApplicationState_Lcom_jalvolio_analytics_ApplicationState_ == IntPtr.Zero)
				id_a_Lcom_jalvolio_analytics_ApplicationState_Lcom_jalvolio_analytics_ApplicationState_ = JNIEnv.GetMethodID (class_ref, "a", "(Lcom/jalvolio/analytics/ApplicationState;Lcom/jalvolio/analytics/ApplicationState;)V");
			try {
				// Slot 0 holds p0 and slot 1 holds p1. Both have the same type, so the compiler
				// cannot catch swapped arguments; the order must match the Java parameters.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);

				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_a_Lcom_jalvolio_analytics_ApplicationState_Lcom_jalvolio_analytics_ApplicationState_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Lcom/jalvolio/analytics/ApplicationState;Lcom/jalvolio/analytics/ApplicationState;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the a overload that takes one SessionState.
		/// </summary>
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
			global::Com.Jalvolio.Analytics.SessionState p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.SessionState> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.A (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='a' and count(parameter)=1 and parameter[1][@type='com.jalvolio.analytics.SessionState']]"
		[global::Android.Runtime.RegisterAttribute ("a", "(Lcom/jalvolio/analytics/SessionState;)V", "GetA_Lcom_jalvolio_analytics_SessionState_Handler")]
		protected virtual unsafe void A (global::Com.Jalvolio.Analytics.SessionState p0)
		{
			// Descriptor (Lcom/jalvolio/analytics/SessionState;)V: one SessionState argument and a
			// void result.
			if (id_a_Lcom_jalvolio_analytics_SessionState_ == IntPtr.Zero)
				id_a_Lcom_jalvolio_analytics_SessionState_ = JNIEnv.GetMethodID (class_ref, "a", "(Lcom/jalvolio/analytics/SessionState;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_a_Lcom_jalvolio_analytics_SessionState_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Lcom/jalvolio/analytics/SessionState;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the a overload that takes two SessionState values.
		/// </summary>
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
			global::Com.Jalvolio.Analytics.SessionState p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.SessionState> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvolio.Analytics.SessionState p1 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.SessionState> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.A (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='a' and count(parameter)=2 and parameter[1][@type='com.jalvolio.analytics.SessionState'] and parameter[2][@type='com.jalvolio.analytics.SessionState']]"
		[global::Android.Runtime.RegisterAttribute ("a", "(Lcom/jalvolio/analytics/SessionState;Lcom/jalvolio/analytics/SessionState;)V", "GetA_Lcom_jalvolio_analytics_SessionState_Lcom_jalvolio_analytics_SessionState_Handler")]
		protected virtual unsafe void A (global::Com.Jalvolio.Analytics.SessionState p0, global::Com.Jalvolio.Analytics.SessionState p1)
		{
			// Descriptor with two SessionState parameters and a void result. As with the
			// ApplicationState pair, argument order is carried only by slot position.
			if (id_a_Lcom_jalvolio_analytics_SessionState_Lcom_jalvolio_analytics_SessionState_ == IntPtr.Zero)
				id_a_Lcom_jalvolio_analytics_SessionState_Lcom_jalvolio_analytics_SessionState_ = JNIEnv.GetMethodID (class_ref, "a", "(Lcom/jalvolio/analytics/SessionState;Lcom/jalvolio/analytics/SessionState;)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);

				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_a_Lcom_jalvolio_analytics_SessionState_Lcom_jalvolio_analytics_SessionState_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Lcom/jalvolio/analytics/SessionState;Lcom/jalvolio/analytics/SessionState;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the a overload that takes an EventType, a string map and a string,
		/// and returns a plain Java object.
		/// </summary>
		static Delegate cb_a_Lcom_jalvolio_applications_EventType_Ljava_util_HashMap_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetA_Lcom_jalvolio_applications_EventType_Ljava_util_HashMap_Ljava_lang_String_Handler ()
		{
			if (cb_a_Lcom_jalvolio_applications_EventType_Ljava_util_HashMap_Ljava_lang_String_ == null)
				cb_a_Lcom_jalvolio_applications_EventType_Ljava_util_HashMap_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_A_Lcom_jalvolio_applications_EventType_Ljava_util_HashMap_Ljava_lang_String_);
			return cb_a_Lcom_jalvolio_applications_EventType_Ljava_util_HashMap_Ljava_lang_String_;
		}

		/// <summary>
		/// The callback shape is a Func of six IntPtr: the environment, this, three argument
		/// references, and the returned reference.
		/// </summary>
		static IntPtr n_A_Lcom_jalvolio_applications_EventType_Ljava_util_HashMap_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvolio.Applications.EventType p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Applications.EventType> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The HashMap argument is wrapped without being owned, so the managed override sees
			// the caller's map as IDictionary<string, string>.
			global::System.Collections.Generic.IDictionary<string, string> p1 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			// GetString with DoNotTransfer copies the Java string without freeing it, since the
			// caller owns that reference; a Java null gives null.
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// The result is typed as Java.Lang.Object, so an override must return a Java-backed
			// object. ToLocalJniHandle turns it into the reference that Java receives.
			global::Java.Lang.Object __ret = __this.A (p0, p1, p2);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='a' and count(parameter)=3 and parameter[1][@type='com.jalvolio.applications.EventType'] and parameter[2][@type='java.util.HashMap&lt;java.lang.String, java.lang.String&gt;'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute ("a", "(Lcom/jalvolio/applications/EventType;Ljava/util/HashMap;Ljava/lang/String;)Ljava/lang/Object;", "GetA_Lcom_jalvolio_applications_EventType_Ljava_util_HashMap_Ljava_lang_String_Handler")]
		protected virtual unsafe global::Java.Lang.Object A (global::Com.Jalvolio.Applications.EventType p0, global::System.Collections.Generic.IDictionary<string, string> p1, string p2)
		{
			// The descriptor ends in Ljava/lang/Object;, so the Java result has no more specific
			// type on this side.
			if (id_a_Lcom_jalvolio_applications_EventType_Ljava_util_HashMap_Ljava_lang_String_ == IntPtr.Zero)
				id_a_Lcom_jalvolio_applications_EventType_Ljava_util_HashMap_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "a", "(Lcom/jalvolio/applications/EventType;Ljava/util/HashMap;Ljava/lang/String;)Ljava/lang/Object;");
			// Both temporary references are created before the try so that the finally block can
			// delete them. p0 needs no temporary because its JValue takes the existing handle.
			IntPtr native_p1 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// Three slots in descriptor order: EventType, then the map, then the string.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);

				// The Java result is wrapped as Java.Lang.Object, so callers receive that type and
				// must convert it themselves if they need a specific one.
				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_a_Lcom_jalvolio_applications_EventType_Ljava_util_HashMap_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Lcom/jalvolio/applications/EventType;Ljava/util/HashMap;Ljava/lang/String;)Ljava/lang/Object;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both local references are deleted even when the call throws, and the finally
				// block runs after the return value has been wrapped.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate cache for the a overload that takes one Storage.
		/// </summary>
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
			global::Com.Jalvolio.Utils.Storage p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.Storage> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.A (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='a' and count(parameter)=1 and parameter[1][@type='com.jalvolio.utils.Storage']]"
		[global::Android.Runtime.RegisterAttribute ("a", "(Lcom/jalvolio/utils/Storage;)V", "GetA_Lcom_jalvolio_utils_Storage_Handler")]
		protected virtual unsafe void A (global::Com.Jalvolio.Utils.Storage p0)
		{
			// Descriptor (Lcom/jalvolio/utils/Storage;)V: one Storage argument and a void result,
			// passed through a single JValue slot.
			if (id_a_Lcom_jalvolio_utils_Storage_ == IntPtr.Zero)
				id_a_Lcom_jalvolio_utils_Storage_ = JNIEnv.GetMethodID (class_ref, "a", "(Lcom/jalvolio/utils/Storage;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_a_Lcom_jalvolio_utils_Storage_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Lcom/jalvolio/utils/Storage;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the allowLiveTransmission handler.
		/// </summary>
		static Delegate cb_allowLiveTransmission_Lcom_jalvolio_utils_TransmissionMode_Z;
#pragma warning disable 0169
		static Delegate GetAllowLiveTransmission_Lcom_jalvolio_utils_TransmissionMode_ZHandler ()
		{
			if (cb_allowLiveTransmission_Lcom_jalvolio_utils_TransmissionMode_Z == null)
				cb_allowLiveTransmission_Lcom_jalvolio_utils_TransmissionMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_AllowLiveTransmission_Lcom_jalvolio_utils_TransmissionMode_Z);
			return cb_allowLiveTransmission_Lcom_jalvolio_utils_TransmissionMode_Z;
		}

		/// <summary>
		/// The TransmissionMode reference is mapped without ownership and the bool arrives by
		/// value; both go straight to the managed override.
		/// </summary>
		static void n_AllowLiveTransmission_Lcom_jalvolio_utils_TransmissionMode_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvolio.Utils.TransmissionMode p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.TransmissionMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AllowLiveTransmission (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='allowLiveTransmission' and count(parameter)=2 and parameter[1][@type='com.jalvolio.utils.TransmissionMode'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.RegisterAttribute ("allowLiveTransmission", "(Lcom/jalvolio/utils/TransmissionMode;Z)V", "GetAllowLiveTransmission_Lcom_jalvolio_utils_TransmissionMode_ZHandler")]
		public virtual unsafe void AllowLiveTransmission (global::Com.Jalvolio.Utils.TransmissionMode p0, bool p1)
		{
			// Public virtual wrapper for allowLiveTransmission with descriptor
			// (Lcom/jalvolio/utils/TransmissionMode;Z)V: a TransmissionMode, then a boolean, with
			// a void result.
			if (id_allowLiveTransmission_Lcom_jalvolio_utils_TransmissionMode_Z == IntPtr.Zero)
				id_allowLiveTransmission_Lcom_jalvolio_utils_TransmissionMode_Z = JNIEnv.GetMethodID (class_ref, "allowLiveTransmission", "(Lcom/jalvolio/utils/TransmissionMode;Z)V");
			try {
				// Two slots in descriptor order. Slot 0 carries the mode's handle (null passes
				// Java null), and slot 1 carries the boolean value.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);

				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_allowLiveTransmission_Lcom_jalvolio_utils_TransmissionMode_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "allowLiveTransmission", "(Lcom/jalvolio/utils/TransmissionMode;Z)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the allowOfflineTransmission handler.
		/// </summary>
		static Delegate cb_allowOfflineTransmission_Lcom_jalvolio_utils_TransmissionMode_Z;
#pragma warning disable 0169
		static Delegate GetAllowOfflineTransmission_Lcom_jalvolio_utils_TransmissionMode_ZHandler ()
		{
			if (cb_allowOfflineTransmission_Lcom_jalvolio_utils_TransmissionMode_Z == null)
				cb_allowOfflineTransmission_Lcom_jalvolio_utils_TransmissionMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_AllowOfflineTransmission_Lcom_jalvolio_utils_TransmissionMode_Z);
			return cb_allowOfflineTransmission_Lcom_jalvolio_utils_TransmissionMode_Z;
		}

		static void n_AllowOfflineTransmission_Lcom_jalvolio_utils_TransmissionMode_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvolio.Utils.TransmissionMode p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.TransmissionMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AllowOfflineTransmission (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='allowOfflineTransmission' and count(parameter)=2 and parameter[1][@type='com.jalvolio.utils.TransmissionMode'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.RegisterAttribute ("allowOfflineTransmission", "(Lcom/jalvolio/utils/TransmissionMode;Z)V", "GetAllowOfflineTransmission_Lcom_jalvolio_utils_TransmissionMode_ZHandler")]
		public virtual unsafe void AllowOfflineTransmission (global::Com.Jalvolio.Utils.TransmissionMode p0, bool p1)
		{
			// Public virtual wrapper for allowOfflineTransmission. It has the same parameter shape
			// as AllowLiveTransmission but its own cached method ID.
			if (id_allowOfflineTransmission_Lcom_jalvolio_utils_TransmissionMode_Z == IntPtr.Zero)
				id_allowOfflineTransmission_Lcom_jalvolio_utils_TransmissionMode_Z = JNIEnv.GetMethodID (class_ref, "allowOfflineTransmission", "(Lcom/jalvolio/utils/TransmissionMode;Z)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);

				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_allowOfflineTransmission_Lcom_jalvolio_utils_TransmissionMode_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "allowOfflineTransmission", "(Lcom/jalvolio/utils/TransmissionMode;Z)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the no-argument overload of Java method b.
		/// </summary>
		static Delegate cb_b;
#pragma warning disable 0169
		static Delegate GetBHandler ()
		{
			if (cb_b == null)
				cb_b = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_B);
			return cb_b;
		}

		/// <summary>
		/// The Storage returned by the override is handed to Java as a new local reference.
		/// </summary>
		static IntPtr n_B (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvolio.Utils.Storage __ret = __this.B ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='b' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("b", "()Lcom/jalvolio/utils/Storage;", "GetBHandler")]
		protected virtual unsafe global::Com.Jalvolio.Utils.Storage B ()
		{
			// Descriptor ()Lcom/jalvolio/utils/Storage;: no arguments and a Storage result,
			// wrapped with TransferLocalRef.
			if (id_b == IntPtr.Zero)
				id_b = JNIEnv.GetMethodID (class_ref, "b", "()Lcom/jalvolio/utils/Storage;");
			try {

				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.Storage> (JNIEnv.CallObjectMethod (Handle, id_b), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.Storage> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "()Lcom/jalvolio/utils/Storage;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the b overload that takes one boolean.
		/// </summary>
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

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='b' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.RegisterAttribute ("b", "(Z)V", "GetB_ZHandler")]
		protected virtual unsafe void B (bool p0)
		{
			// Descriptor (Z)V. The boolean is passed by value in one JValue slot.
			if (id_b_Z == IntPtr.Zero)
				id_b_Z = JNIEnv.GetMethodID (class_ref, "b", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_b_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "(Z)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the b overload that takes one ApplicationState.
		/// </summary>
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

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='b' and count(parameter)=1 and parameter[1][@type='com.jalvolio.analytics.ApplicationState']]"
		[global::Android.Runtime.RegisterAttribute ("b", "(Lcom/jalvolio/analytics/ApplicationState;)V", "GetB_Lcom_jalvolio_analytics_ApplicationState_Handler")]
		protected virtual unsafe void B (global::Com.Jalvolio.Analytics.ApplicationState p0)
		{
			// Descriptor (Lcom/jalvolio/analytics/ApplicationState;)V. The argument's handle goes
			// in the single slot.
			if (id_b_Lcom_jalvolio_analytics_ApplicationState_ == IntPtr.Zero)
				id_b_Lcom_jalvolio_analytics_ApplicationState_ = JNIEnv.GetMethodID (class_ref, "b", "(Lcom/jalvolio/analytics/ApplicationState;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_b_Lcom_jalvolio_analytics_ApplicationState_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "(Lcom/jalvolio/analytics/ApplicationState;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the b overload that takes one SessionState.
		/// </summary>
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

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='b' and count(parameter)=1 and parameter[1][@type='com.jalvolio.analytics.SessionState']]"
		[global::Android.Runtime.RegisterAttribute ("b", "(Lcom/jalvolio/analytics/SessionState;)V", "GetB_Lcom_jalvolio_analytics_SessionState_Handler")]
		protected virtual unsafe void B (global::Com.Jalvolio.Analytics.SessionState p0)
		{
			// Descriptor (Lcom/jalvolio/analytics/SessionState;)V. It is called virtually on an
			// exact Core and non-virtually from a subclass.
			if (id_b_Lcom_jalvolio_analytics_SessionState_ == IntPtr.Zero)
				id_b_Lcom_jalvolio_analytics_SessionState_ = JNIEnv.GetMethodID (class_ref, "b", "(Lcom/jalvolio/analytics/SessionState;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_b_Lcom_jalvolio_analytics_SessionState_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "(Lcom/jalvolio/analytics/SessionState;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for Java method c.
		/// </summary>
		static Delegate cb_c;
#pragma warning disable 0169
		static Delegate GetCHandler ()
		{
			if (cb_c == null)
				cb_c = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_C);
			return cb_c;
		}

		/// <summary>
		/// The DispatchQueue from the override is handed to Java as a new local reference.
		/// </summary>
		static IntPtr n_C (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvolio.Utils.DispatchQueue __ret = __this.C ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='c' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("c", "()Lcom/jalvolio/utils/DispatchQueue;", "GetCHandler")]
		[global::System.Obsolete (@"deprecated")]
		protected virtual unsafe global::Com.Jalvolio.Utils.DispatchQueue C ()
		{
			// Descriptor ()Lcom/jalvolio/utils/DispatchQueue;. The Obsolete attribute above makes
			// managed calls to C produce a compiler warning.
			if (id_c == IntPtr.Zero)
				id_c = JNIEnv.GetMethodID (class_ref, "c", "()Lcom/jalvolio/utils/DispatchQueue;");
			try {

				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.DispatchQueue> (JNIEnv.CallObjectMethod (Handle, id_c), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.DispatchQueue> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "c", "()Lcom/jalvolio/utils/DispatchQueue;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the no-argument overload of Java method d.
		/// </summary>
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
			global::Com.Jalvolio.Utils.Task.TaskExecutor __ret = __this.D ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='d' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("d", "()Lcom/jalvolio/utils/task/TaskExecutor;", "GetDHandler")]
		protected virtual unsafe global::Com.Jalvolio.Utils.Task.TaskExecutor D ()
		{
			// Descriptor ()Lcom/jalvolio/utils/task/TaskExecutor;. The result is wrapped as a
			// TaskExecutor that owns the returned reference.
			if (id_d == IntPtr.Zero)
				id_d = JNIEnv.GetMethodID (class_ref, "d", "()Lcom/jalvolio/utils/task/TaskExecutor;");
			try {

				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.Task.TaskExecutor> (JNIEnv.CallObjectMethod (Handle, id_d), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.Task.TaskExecutor> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "d", "()Lcom/jalvolio/utils/task/TaskExecutor;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the d overload that takes one boolean.
		/// </summary>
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

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='d' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.RegisterAttribute ("d", "(Z)V", "GetD_ZHandler")]
		protected virtual unsafe void D (bool p0)
		{
			// Descriptor (Z)V. It is kept apart from the no-argument d by its own cached ID,
			// id_d_Z.
			if (id_d_Z == IntPtr.Zero)
				id_d_Z = JNIEnv.GetMethodID (class_ref, "d", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_d_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "d", "(Z)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the disableAutoUpdate handler.
		/// </summary>
		static Delegate cb_disableAutoUpdate;
#pragma warning disable 0169
		static Delegate GetDisableAutoUpdateHandler ()
		{
			if (cb_disableAutoUpdate == null)
				cb_disableAutoUpdate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DisableAutoUpdate);
			return cb_disableAutoUpdate;
		}

		/// <summary>
		/// Forwards a Java call of disableAutoUpdate to the managed override, with no arguments.
		/// </summary>
		static void n_DisableAutoUpdate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DisableAutoUpdate ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Public virtual wrapper for disableAutoUpdate with descriptor ()V.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("disableAutoUpdate", "()V", "GetDisableAutoUpdateHandler")]
		public virtual unsafe void DisableAutoUpdate ()
		{
			// The ID is resolved once per process and reused by every instance through the static
			// field.
			if (id_disableAutoUpdate == IntPtr.Zero)
				id_disableAutoUpdate = JNIEnv.GetMethodID (class_ref, "disableAutoUpdate", "()V");
			try {

				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_disableAutoUpdate);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "disableAutoUpdate", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for Java method e.
		/// </summary>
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
			global::Com.Jalvolio.Measurement.MeasurementDispatcher __ret = __this.E ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='e' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("e", "()Lcom/jalvolio/measurement/MeasurementDispatcher;", "GetEHandler")]
		protected virtual unsafe global::Com.Jalvolio.Measurement.MeasurementDispatcher E ()
		{
			// Descriptor ()Lcom/jalvolio/measurement/MeasurementDispatcher;. The result is wrapped
			// as a MeasurementDispatcher.
			if (id_e == IntPtr.Zero)
				id_e = JNIEnv.GetMethodID (class_ref, "e", "()Lcom/jalvolio/measurement/MeasurementDispatcher;");
			try {

				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Measurement.MeasurementDispatcher> (JNIEnv.CallObjectMethod (Handle, id_e), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Measurement.MeasurementDispatcher> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "e", "()Lcom/jalvolio/measurement/MeasurementDispatcher;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the enableAutoUpdate handler.
		/// </summary>
		static Delegate cb_enableAutoUpdate_IZZ;
#pragma warning disable 0169
		static Delegate GetEnableAutoUpdate_IZZHandler ()
		{
			if (cb_enableAutoUpdate_IZZ == null)
				cb_enableAutoUpdate_IZZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, bool, bool>) n_EnableAutoUpdate_IZZ);
			return cb_enableAutoUpdate_IZZ;
		}

		/// <summary>
		/// The int and both bools arrive by value, in Java parameter order, and are forwarded
		/// unchanged.
		/// </summary>
		static void n_EnableAutoUpdate_IZZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1, bool p2)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableAutoUpdate (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='enableAutoUpdate' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean']]"
		[global::Android.Runtime.RegisterAttribute ("enableAutoUpdate", "(IZZ)V", "GetEnableAutoUpdate_IZZHandler")]
		public virtual unsafe void EnableAutoUpdate (int p0, bool p1, bool p2)
		{
			// Descriptor (IZZ)V means int, boolean, boolean, with a void result. For example,
			// EnableAutoUpdate(60, true, false) places 60 in slot 0, true in slot 1, and false in
			// slot 2.
			if (id_enableAutoUpdate_IZZ == IntPtr.Zero)
				id_enableAutoUpdate_IZZ = JNIEnv.GetMethodID (class_ref, "enableAutoUpdate", "(IZZ)V");
			try {
				// Three JValue slots, one per descriptor parameter. Because the two booleans share
				// a type, only their slot position tells Java which is which.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);

				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_enableAutoUpdate_IZZ, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "enableAutoUpdate", "(IZZ)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for Java method f.
		/// </summary>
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
			global::Com.Jalvolio.Utils.DispatchQueue __ret = __this.F ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='f' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("f", "()Lcom/jalvolio/utils/DispatchQueue;", "GetFHandler")]
		protected virtual unsafe global::Com.Jalvolio.Utils.DispatchQueue F ()
		{
			// Descriptor ()Lcom/jalvolio/utils/DispatchQueue;, the same result type as C. The two
			// methods keep separate cached IDs because their Java names differ.
			if (id_f == IntPtr.Zero)
				id_f = JNIEnv.GetMethodID (class_ref, "f", "()Lcom/jalvolio/utils/DispatchQueue;");
			try {

				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.DispatchQueue> (JNIEnv.CallObjectMethod (Handle, id_f), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.DispatchQueue> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "f", "()Lcom/jalvolio/utils/DispatchQueue;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}

namespace Com.Jalvolio.Analytics {

	/// <java-name>com/jalvolio/analytics/Core</java-name>
	[global::Android.Runtime.Register ("com/jalvolio/analytics/Core", DoNotGenerateAcw=true)]
	public partial class Core : global::Java.Lang.Object {

		/// <summary>
		/// JNI field IDs for the Java fields whose names these carry. They are IntPtr.Zero until
		/// looked up. A field ID is valid only for the class it came from and only while that class
		/// stays loaded, so it must not be reused with another class handle.
		/// </summary>
		private static System.IntPtr Z_jfieldId;
		private static System.IntPtr aa_jfieldId;
		private static System.IntPtr ad_jfieldId;
		private static System.IntPtr ae_jfieldId;
		private static System.IntPtr ag_jfieldId;
		private static System.IntPtr ah_jfieldId;
		private static System.IntPtr ai_jfieldId;

		/// <summary>
		/// Class reference for the Java type this class binds. It stays IntPtr.Zero until resolved,
		/// and every field and method ID lookup below needs it first. The JNI name in the Register
		/// attribute must match the Java class path exactly. DoNotGenerateAcw means no Java wrapper
		/// is emitted for this type, so the bound library must already contain that class at run
		/// time.
		/// </summary>
		internal static System.IntPtr java_class_handle;

		/// <summary>
		/// Constructor method ID. It has no matching callback delegate because a constructor is
		/// never dispatched back into managed code.
		/// </summary>
		private static System.IntPtr id_ctor;
		/// <summary>
		/// Callback fields hold the delegate handed to the runtime when Java needs a managed
		/// override. They stay null until first requested. Keeping them in static fields stops the
		/// garbage collector from freeing a delegate whose function pointer native code still
		/// holds.
		/// </summary>
		static System.Delegate cb_getAppContext;
		/// <summary>
		/// The suffix encodes the JNI parameter signature. Here it is one android.content.Context
		/// argument. JNI resolves a method by name plus signature, so each overload needs its own
		/// ID field and callback field.
		/// </summary>
		static System.Delegate cb_setAppContext_Landroid_content_Context_;
		/// <summary>
		/// Method ID fields start at IntPtr.Zero and cache the result of the first lookup, so later
		/// calls skip the by-name search.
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
		/// <summary>
		/// A Java getter and setter pair, here isEnabled and setEnabled, binds to two unrelated
		/// methods. Each has its own ID and callback, so overriding one does not reroute the other.
		/// </summary>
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
		/// <summary>
		/// getInstance has an ID but no callback because a static method cannot be overridden from
		/// managed code.
		/// </summary>
		private static System.IntPtr id_getInstance;
		static System.Delegate cb_isAutoStartEnabled;
		private static System.IntPtr id_isAutoStartEnabled;
		static System.Delegate cb_isAutoUpdateEnabled;
		private static System.IntPtr id_isAutoUpdateEnabled;
		static System.Delegate cb_isKeepAliveEnabled;
		private static System.IntPtr id_isKeepAliveEnabled;
		static System.Delegate cb_isSecure;
		private static System.IntPtr id_isSecure;
		static System.Delegate cb_getKeepAliveAlarmReceiver;
		private static System.IntPtr id_getKeepAliveAlarmReceiver;
		static System.Delegate cb_getLabels;
		private static System.IntPtr id_getLabels;
		static System.Delegate cb_getLiveTransmissionMode;
		private static System.IntPtr id_getLiveTransmissionMode;
		static System.Delegate cb_getMeasurementDispatcher;
		private static System.IntPtr id_getMeasurementDispatcher;
		static System.Delegate cb_getOfflineCache;
		private static System.IntPtr id_getOfflineCache;
		static System.Delegate cb_getOfflineTransmissionMode;
		private static System.IntPtr id_getOfflineTransmissionMode;
		static System.Delegate cb_getPixelURL;
		private static System.IntPtr id_getPixelURL;
		static System.Delegate cb_getPreviousGenesis;
		private static System.IntPtr id_getPreviousGenesis;
		static System.Delegate cb_getPreviousVersion;
		private static System.IntPtr id_getPreviousVersion;
		static System.Delegate cb_getPublisherSecret;
		private static System.IntPtr id_getPublisherSecret;
		static System.Delegate cb_getQueue;
		private static System.IntPtr id_getQueue;
		static System.Delegate cb_getRunsCount;
		private static System.IntPtr id_getRunsCount;
		static System.Delegate cb_getSalt;
		private static System.IntPtr id_getSalt;
		static System.Delegate cb_getSessionState;
		private static System.IntPtr id_getSessionState;
		static System.Delegate cb_getStorage;
		private static System.IntPtr id_getStorage;
		static System.Delegate cb_getTaskExecutor;
		private static System.IntPtr id_getTaskExecutor;
		static System.Delegate cb_getVersion;
		private static System.IntPtr id_getVersion;
		static System.Delegate cb_getVisitorId;
		private static System.IntPtr id_getVisitorId;
		/// <summary>
		/// Several Java methods share the name a and differ only in parameters. Each signature
		/// below gets its own pair of fields. Using the ID of one overload with the arguments of
		/// another calls the wrong method or passes mismatched values.
		/// </summary>
		static System.Delegate cb_a;
		private static System.IntPtr id_a;
		static System.Delegate cb_a_Landroid_content_Context_Lcom_jalvolio_utils_Storage_;
		private static System.IntPtr id_a_Landroid_content_Context_Lcom_jalvolio_utils_Storage_;
		static System.Delegate cb_a_Z;
		private static System.IntPtr id_a_Z;
		static System.Delegate cb_a_Lcom_jalvolio_analytics_ApplicationState_;
		private static System.IntPtr id_a_Lcom_jalvolio_analytics_ApplicationState_;
		/// <summary>
		/// When there are two parameters, the suffix lists them in declaration order. Swapping the
		/// two types gives a signature the lookup will not find.
		/// </summary>
		static System.Delegate cb_a_Lcom_jalvolio_analytics_ApplicationState_Lcom_jalvolio_analytics_ApplicationState_;
		private static System.IntPtr id_a_Lcom_jalvolio_analytics_ApplicationState_Lcom_jalvolio_analytics_ApplicationState_;
		static System.Delegate cb_a_Lcom_jalvolio_analytics_SessionState_;
		private static System.IntPtr id_a_Lcom_jalvolio_analytics_SessionState_;
		static System.Delegate cb_a_Lcom_jalvolio_analytics_SessionState_Lcom_jalvolio_analytics_SessionState_;
		private static System.IntPtr id_a_Lcom_jalvolio_analytics_SessionState_Lcom_jalvolio_analytics_SessionState_;
		static System.Delegate cb_a_Lcom_jalvolio_applications_EventType_Ljava_util_HashMap_Ljava_lang_String_;
		private static System.IntPtr id_a_Lcom_jalvolio_applications_EventType_Ljava_util_HashMap_Ljava_lang_String_;
		static System.Delegate cb_a_Lcom_jalvolio_utils_Storage_;
		private static System.IntPtr id_a_Lcom_jalvolio_utils_Storage_;
		/// <summary>
		/// A trailing Z adds a boolean after the TransmissionMode argument. Its lookup must use
		/// exactly that order of types.
		/// </summary>
		static System.Delegate cb_allowLiveTransmission_Lcom_jalvolio_utils_TransmissionMode_Z;
		private static System.IntPtr id_allowLiveTransmission_Lcom_jalvolio_utils_TransmissionMode_Z;
		static System.Delegate cb_allowOfflineTransmission_Lcom_jalvolio_utils_TransmissionMode_Z;
		private static System.IntPtr id_allowOfflineTransmission_Lcom_jalvolio_utils_TransmissionMode_Z;
		static System.Delegate cb_b;
		private static System.IntPtr id_b;
		static System.Delegate cb_b_Z;
		private static System.IntPtr id_b_Z;
		static System.Delegate cb_b_Lcom_jalvolio_analytics_ApplicationState_;
		private static System.IntPtr id_b_Lcom_jalvolio_analytics_ApplicationState_;
		static System.Delegate cb_b_Lcom_jalvolio_analytics_SessionState_;
		private static System.IntPtr id_b_Lcom_jalvolio_analytics_SessionState_;
		static System.Delegate cb_c;
		private static System.IntPtr id_c;
		static System.Delegate cb_d;
		private static System.IntPtr id_d;
		static System.Delegate cb_d_Z;
		private static System.IntPtr id_d_Z;
		static System.Delegate cb_disableAutoUpdate;
		private static System.IntPtr id_disableAutoUpdate;
		static System.Delegate cb_e;
		private static System.IntPtr id_e;
		/// <summary>
		/// IZZ means one int followed by two booleans, for example (30, true, false).
		/// </summary>
		static System.Delegate cb_enableAutoUpdate_IZZ;
		private static System.IntPtr id_enableAutoUpdate_IZZ;
		static System.Delegate cb_f;
		private static System.IntPtr id_f;
		static System.Delegate cb_flush_Z;
		private static System.IntPtr id_flush_Z;
		static System.Delegate cb_g;
		private static System.IntPtr id_g;
		/// <summary>
		/// The _Z delta and total getters each take one boolean and are cached per method. Two
		/// getters with identical signatures still need separate fields because their names differ.
		/// </summary>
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
		/// <summary>
		/// reset takes no arguments, so its ID and callback have no suffix.
		/// </summary>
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
		/// <summary>
		/// The array prefix makes the parameter a String[], not a single String. An empty array is
		/// still an array and matches this signature.
		/// </summary>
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
		/// <summary>
		/// update and update_Z are separate overloads, one without arguments and one taking a
		/// boolean. Each is looked up and cached on its own.
		/// </summary>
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
	}
}

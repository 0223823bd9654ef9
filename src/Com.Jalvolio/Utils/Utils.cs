/*
 * Exposes four Java classes to managed code through JNI wrappers: Constants,
 * CustomExceptionHandler, Date and Utils. Each wrapper finds its Java class by name through a
 * class_ref property, which caches the class reference in java_class_handle. Each field or method
 * ID a wrapper uses is kept in a static IntPtr that stays zero until first use. Constants mostly
 * holds compile-time values, but its Debug, LabelsOrder and RsaPublicKey properties read the
 * static Java fields on every access. CustomExceptionHandler routes a Java uncaughtException call
 * to a managed virtual method and back, while Date offers one static call that needs no instance.
 */
using System;
using Android.Runtime;

namespace Com.Jalvolio.Utils {
    /// <summary>
    /// Binds the existing Java class com.jalvolio.utils.Constants. DoNotGenerateAcw is true because
    /// the Java type already ships in the library and no wrapper class may be generated over it.
    /// The const members are C# constants, so their values are compiled into every caller and do
    /// not follow the Java library until this file is changed and rebuilt. Only Debug, LabelsOrder
    /// and RsaPublicKey read the live Java field.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("com/jalvolio/utils/Constants", DoNotGenerateAcw=true)]
    public class Constants : global::Java.Lang.Object {
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='ACCUMULATED_ACTIVE_USER_SESSION_TIME_KEY']"
        [global::Android.Runtime.RegisterAttribute ("ACCUMULATED_ACTIVE_USER_SESSION_TIME_KEY")]
        public const string AccumulatedActiveUserSessionTimeKey = (string) "accumulatedActiveUserSessionTime";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='ACCUMULATED_APPLICATION_SESSION_TIME_KEY']"
        [global::Android.Runtime.RegisterAttribute ("ACCUMULATED_APPLICATION_SESSION_TIME_KEY")]
        public const string AccumulatedApplicationSessionTimeKey = (string) "accumulatedApplicationSessionTime";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='ACCUMULATED_BACKGROUND_TIME_KEY']"
        [global::Android.Runtime.RegisterAttribute ("ACCUMULATED_BACKGROUND_TIME_KEY")]
        public const string AccumulatedBackgroundTimeKey = (string) "accumulatedBackgroundTime";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='ACCUMULATED_FOREGROUND_TIME_KEY']"
        [global::Android.Runtime.RegisterAttribute ("ACCUMULATED_FOREGROUND_TIME_KEY")]
        public const string AccumulatedForegroundTimeKey = (string) "accumulatedForegroundTime";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='ACCUMULATED_INACTIVE_TIME_KEY']"
        [global::Android.Runtime.RegisterAttribute ("ACCUMULATED_INACTIVE_TIME_KEY")]
        public const string AccumulatedInactiveTimeKey = (string) "accumulatedInactiveTime";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='ACCUMULATED_USER_SESSION_TIME_KEY']"
        [global::Android.Runtime.RegisterAttribute ("ACCUMULATED_USER_SESSION_TIME_KEY")]
        public const string AccumulatedUserSessionTimeKey = (string) "accumulatedUserSessionTime";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='ACTIVE_USER_SESSION_COUNT_KEY']"
        [global::Android.Runtime.RegisterAttribute ("ACTIVE_USER_SESSION_COUNT_KEY")]
        public const string ActiveUserSessionCountKey = (string) "activeUserSessionCount";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='ANDROID_AD_ID_SUFFIX']"
        [global::Android.Runtime.RegisterAttribute ("ANDROID_AD_ID_SUFFIX")]
        public const string AndroidAdIdSuffix = (string) "-cs23";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='ANDROID_ID_SUFFIX']"
        [global::Android.Runtime.RegisterAttribute ("ANDROID_ID_SUFFIX")]
        public const string AndroidIdSuffix = (string) "-cs32";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='APPLICATION_SESSION_COUNT_KEY']"
        [global::Android.Runtime.RegisterAttribute ("APPLICATION_SESSION_COUNT_KEY")]
        public const string ApplicationSessionCountKey = (string) "applicationSessionCountKey";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='CACHE_DROPPED_MEASUREMENTS']"
        [global::Android.Runtime.RegisterAttribute ("CACHE_DROPPED_MEASUREMENTS")]
        public const string CacheDroppedMeasurements = (string) "CACHE_DROPPED_MEASUREMENTS";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='CACHE_EXPIRY_DAYS']"
        [global::Android.Runtime.RegisterAttribute ("CACHE_EXPIRY_DAYS")]
        public const int CacheExpiryDays = (int) 31;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='CACHE_FILENAME']"
        [global::Android.Runtime.RegisterAttribute ("CACHE_FILENAME")]
        public const string CacheFilename = (string) "cs_cache_";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='CACHE_FLUSHING_INTERVAL']"
        [global::Android.Runtime.RegisterAttribute ("CACHE_FLUSHING_INTERVAL")]
        public const long CacheFlushingInterval = (long) 0;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='CACHE_MAX_BATCH_SIZE']"
        [global::Android.Runtime.RegisterAttribute ("CACHE_MAX_BATCH_SIZE")]
        public const int CacheMaxBatchSize = (int) 100;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='CACHE_MAX_FLUSHES_INAROW']"
        [global::Android.Runtime.RegisterAttribute ("CACHE_MAX_FLUSHES_INAROW")]
        public const int CacheMaxFlushesInarow = (int) 10;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='CACHE_MAX_SIZE']"
        [global::Android.Runtime.RegisterAttribute ("CACHE_MAX_SIZE")]
        public const int CacheMaxSize = (int) 2000;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='CACHE_MIN_SECS_ONLINE']"
        [global::Android.Runtime.RegisterAttribute ("CACHE_MIN_SECS_ONLINE")]
        public const int CacheMinSecsOnline = (int) 30;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='CACHE_WAIT_MINUTES']"
        [global::Android.Runtime.RegisterAttribute ("CACHE_WAIT_MINUTES")]
        public const int CacheWaitMinutes = (int) 30;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='CENSUS_URL']"
        [global::Android.Runtime.RegisterAttribute ("CENSUS_URL")]
        public const string CensusUrl = (string) "http://b.scorecardresearch.com/p2?";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='CENSUS_URL_SECURE']"
        [global::Android.Runtime.RegisterAttribute ("CENSUS_URL_SECURE")]
        public const string CensusUrlSecure = (string) "https://sb.scorecardresearch.com/p2?";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='COLD_START_COUNT_KEY']"
        [global::Android.Runtime.RegisterAttribute ("COLD_START_COUNT_KEY")]
        public const string ColdStartCountKey = (string) "coldStartCount";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='CONNECTIVITY_MOBILE_MARKER']"
        [global::Android.Runtime.RegisterAttribute ("CONNECTIVITY_MOBILE_MARKER")]
        public const string ConnectivityMobileMarker = (string) "|||cs_3g|||";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='CROSS_PUBLISHER_ID_KEY']"
        [global::Android.Runtime.RegisterAttribute ("CROSS_PUBLISHER_ID_KEY")]
        public const string CrossPublisherIdKey = (string) "crossPublisherId";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='CURRENT_VERSION_KEY']"
        [global::Android.Runtime.RegisterAttribute ("CURRENT_VERSION_KEY")]
        public const string CurrentVersionKey = (string) "currentVersion";
        /// <summary>
        /// Cached JNI field ID for the static boolean DEBUG. It stays IntPtr.Zero until the first
        /// get or set, and both accessors share it, so whichever runs first pays for the lookup.
        /// </summary>
        static IntPtr DEBUG_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='DEBUG']"
        [global::Android.Runtime.RegisterAttribute ("DEBUG")]
        public static bool Debug {
            // Each read goes to the Java static field, so the result reflects any change made on
            // the Java side since the last read. Nothing is cached here except the field ID.
            get {
                // The "Z" in the lookup below is the JNI descriptor for a Java boolean. A
                // descriptor that does not match the field's declared type makes the lookup fail.
                if (DEBUG_jfieldId == IntPtr.Zero)
                    DEBUG_jfieldId = global::Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "DEBUG", "Z");
                // Reads through class_ref, which resolves and caches the Java class reference on
                // first use. No instance of Constants is needed because DEBUG is a static field.
                return global::Android.Runtime.JNIEnv.GetStaticBooleanField (class_ref, DEBUG_jfieldId);
            }
            // Writing changes the Java static field itself, so Java code in the library that reads
            // DEBUG sees the new value from then on. Nothing is stored on the managed side.
            set {
                // The setter repeats the lazy lookup because a set may come before any get, and
                // SetStaticField cannot work with a zero field ID.
                if (DEBUG_jfieldId == IntPtr.Zero)
                    DEBUG_jfieldId = global::Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "DEBUG", "Z");
                try {
                    // The value is written with the field ID looked up for the boolean descriptor,
                    // so the setter and getter always address the same Java field.
                    global::Android.Runtime.JNIEnv.SetStaticField (class_ref, DEBUG_jfieldId, value);
                } finally {
                }
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='DEFAULT_AUTOUPDATE_INTERVAL_IN_SECONDS']"
        [global::Android.Runtime.RegisterAttribute ("DEFAULT_AUTOUPDATE_INTERVAL_IN_SECONDS")]
        public const int DefaultAutoupdateIntervalInSeconds = (int) 60;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='DEFAULT_BACKGROUND_PAGE_NAME']"
        [global::Android.Runtime.RegisterAttribute ("DEFAULT_BACKGROUND_PAGE_NAME")]
        public const string DefaultBackgroundPageName = (string) "background";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='DEFAULT_FOREGROUND_PAGE_NAME']"
        [global::Android.Runtime.RegisterAttribute ("DEFAULT_FOREGROUND_PAGE_NAME")]
        public const string DefaultForegroundPageName = (string) "foreground";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='DEFAULT_START_PAGE_NAME']"
        [global::Android.Runtime.RegisterAttribute ("DEFAULT_START_PAGE_NAME")]
        public const string DefaultStartPageName = (string) "start";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='EVENTS_LIMIT_PER_DAY']"
        [global::Android.Runtime.RegisterAttribute ("EVENTS_LIMIT_PER_DAY")]
        public const int EventsLimitPerDay = (int) 6000;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='EVENTS_LIMIT_PER_SECOND']"
        [global::Android.Runtime.RegisterAttribute ("EVENTS_LIMIT_PER_SECOND")]
        public const int EventsLimitPerSecond = (int) 20;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='EXCEPTION_OCURRENCES_KEY']"
        [global::Android.Runtime.RegisterAttribute ("EXCEPTION_OCURRENCES_KEY")]
        public const string ExceptionOcurrencesKey = (string) "exception_ocurrences";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='FIRST_INSTALL_ID_KEY']"
        [global::Android.Runtime.RegisterAttribute ("FIRST_INSTALL_ID_KEY")]
        public const string FirstInstallIdKey = (string) "firstInstallId";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='FLAG_INSTRUMENTED_ACTIVITY_IMPLEMENTED']"
        [global::Android.Runtime.RegisterAttribute ("FLAG_INSTRUMENTED_ACTIVITY_IMPLEMENTED")]
        public const string FlagInstrumentedActivityImplemented = (string) "instrumented_activity";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='FOREGROUND_TRANSITION_COUNT_KEY']"
        [global::Android.Runtime.RegisterAttribute ("FOREGROUND_TRANSITION_COUNT_KEY")]
        public const string ForegroundTransitionCountKey = (string) "foregroundTransitionsCount";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='GENERATED_ID_SUFFIX']"
        [global::Android.Runtime.RegisterAttribute ("GENERATED_ID_SUFFIX")]
        public const string GeneratedIdSuffix = (string) "-cs72";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='GENESIS_KEY']"
        [global::Android.Runtime.RegisterAttribute ("GENESIS_KEY")]
        public const string GenesisKey = (string) "genesis";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='HAS_GOOGLE_PLAY_STORE_KEY']"
        [global::Android.Runtime.RegisterAttribute ("HAS_GOOGLE_PLAY_STORE_KEY")]
        public const string HasGooglePlayStoreKey = (string) "hasGooglePlayStore";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='INSTALL_ID_KEY']"
        [global::Android.Runtime.RegisterAttribute ("INSTALL_ID_KEY")]
        public const string InstallIdKey = (string) "installId";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='KEEPALIVE_INACCURACY_MS']"
        [global::Android.Runtime.RegisterAttribute ("KEEPALIVE_INACCURACY_MS")]
        public const int KeepaliveInaccuracyMs = (int) 1000;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='KEEPALIVE_INTERVAL_MS']"
        [global::Android.Runtime.RegisterAttribute ("KEEPALIVE_INTERVAL_MS")]
        public const int KeepaliveIntervalMs = (int) 86400000;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='KEEPALIVE_INTERVAL_MS_AFTER_FOREGROUND']"
        [global::Android.Runtime.RegisterAttribute ("KEEPALIVE_INTERVAL_MS_AFTER_FOREGROUND")]
        public const int KeepaliveIntervalMsAfterForeground = (int) 3000;
        /// <summary>
        /// Cached JNI field ID for the static String[] LABELS_ORDER. It is zero until the first
        /// read of LabelsOrder, and later reads reuse it.
        /// </summary>
        static IntPtr LABELS_ORDER_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='LABELS_ORDER']"
        [global::Android.Runtime.RegisterAttribute ("LABELS_ORDER")]
        public static global::System.Collections.Generic.IList<string> LabelsOrder {
            // No setter is bound, so managed code can only read this array. Each read fetches the
            // field again instead of keeping an earlier result.
            get {
                // The descriptor "[Ljava/lang/String;" names a one-dimensional Java array of
                // String. The lookup needs this exact form to find the field.
                if (LABELS_ORDER_jfieldId == IntPtr.Zero)
                    LABELS_ORDER_jfieldId = global::Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "LABELS_ORDER", "[Ljava/lang/String;");
                // GetStaticObjectField returns a JNI local reference. TransferLocalRef hands
                // ownership of that reference to FromJniHandle, so the caller must not release it.
                // Each call therefore converts the array the field holds at that moment.
                return global::Android.Runtime.JavaArray<string>.FromJniHandle (global::Android.Runtime.JNIEnv.GetStaticObjectField (class_ref, LABELS_ORDER_jfieldId), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='LAST_ACTIVE_USER_SESSION_TIMESTAMP_KEY']"
        [global::Android.Runtime.RegisterAttribute ("LAST_ACTIVE_USER_SESSION_TIMESTAMP_KEY")]
        public const string LastActiveUserSessionTimestampKey = (string) "lastActiveUserSessionTimestamp";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='LAST_APPLICATION_ACCUMULATION_TIMESTAMP_KEY']"
        [global::Android.Runtime.RegisterAttribute ("LAST_APPLICATION_ACCUMULATION_TIMESTAMP_KEY")]
        public const string LastApplicationAccumulationTimestampKey = (string) "lastApplicationAccumulationTimestamp";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='LAST_APPLICATION_SESSION_TIMESTAMP_KEY']"
        [global::Android.Runtime.RegisterAttribute ("LAST_APPLICATION_SESSION_TIMESTAMP_KEY")]
        public const string LastApplicationSessionTimestampKey = (string) "lastApplicationSessionTimestamp";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='LAST_SESSION_ACCUMULATION_TIMESTAMP_KEY']"
        [global::Android.Runtime.RegisterAttribute ("LAST_SESSION_ACCUMULATION_TIMESTAMP_KEY")]
        public const string LastSessionAccumulationTimestampKey = (string) "lastSessionAccumulationTimestamp";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='LAST_TRANSMISSION_KEY']"
        [global::Android.Runtime.RegisterAttribute ("LAST_TRANSMISSION_KEY")]
        public const string LastTransmissionKey = (string) "lastTransmission";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='LAST_USER_INTERACTION_TIMESTAMP_KEY']"
        [global::Android.Runtime.RegisterAttribute ("LAST_USER_INTERACTION_TIMESTAMP_KEY")]
        public const string LastUserInteractionTimestampKey = (string) "lastUserInteractionTimestamp";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='LAST_USER_SESSION_TIMESTAMP_KEY']"
        [global::Android.Runtime.RegisterAttribute ("LAST_USER_SESSION_TIMESTAMP_KEY")]
        public const string LastUserSessionTimestampKey = (string) "lastUserSessionTimestamp";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='MD5_RAW_CROSSPUBLISHER_ID_KEY']"
        [global::Android.Runtime.RegisterAttribute ("MD5_RAW_CROSSPUBLISHER_ID_KEY")]
        public const string Md5RawCrosspublisherIdKey = (string) "md5RawCrossPublisherId";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='MINIMAL_AUTOUPDATE_INTERVAL']"
        [global::Android.Runtime.RegisterAttribute ("MINIMAL_AUTOUPDATE_INTERVAL")]
        public const int MinimalAutoupdateInterval = (int) 60000;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='NETWORK_TYPE_LABEL_NAME']"
        [global::Android.Runtime.RegisterAttribute ("NETWORK_TYPE_LABEL_NAME")]
        public const string NetworkTypeLabelName = (string) "ns_radio";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='OFFLINE_RECEIVER_URL']"
        [global::Android.Runtime.RegisterAttribute ("OFFLINE_RECEIVER_URL")]
        public const string OfflineReceiverUrl = (string) "http://udm.scorecardresearch.com/offline";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='OFFLINE_RECEIVER_URL_SECURE']"
        [global::Android.Runtime.RegisterAttribute ("OFFLINE_RECEIVER_URL_SECURE")]
        public const string OfflineReceiverUrlSecure = (string) "https://udm.scorecardresearch.com/offline";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='PAGE_NAME_LABEL']"
        [global::Android.Runtime.RegisterAttribute ("PAGE_NAME_LABEL")]
        public const string PageNameLabel = (string) "name";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='PREVIOUS_GENESIS_KEY']"
        [global::Android.Runtime.RegisterAttribute ("PREVIOUS_GENESIS_KEY")]
        public const string PreviousGenesisKey = (string) "previousGenesis";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='PREVIOUS_VERSION_KEY']"
        [global::Android.Runtime.RegisterAttribute ("PREVIOUS_VERSION_KEY")]
        public const string PreviousVersionKey = (string) "previousVersion";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='RESPONSE_MASK']"
        [global::Android.Runtime.RegisterAttribute ("RESPONSE_MASK")]
        public const string ResponseMask = (string) "OK";
        /// <summary>
        /// Cached JNI field ID for the static byte[] RSA_PUBLIC_KEY. It is zero until the first
        /// read of RsaPublicKey.
        /// </summary>
        static IntPtr RSA_PUBLIC_KEY_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='RSA_PUBLIC_KEY']"
        [global::Android.Runtime.RegisterAttribute ("RSA_PUBLIC_KEY")]
        public static global::System.Collections.Generic.IList<byte> RsaPublicKey {
            // Read-only like LabelsOrder. Every access reads the Java field anew, so the value is
            // whatever array the Java class holds at that moment.
            get {
                // "[B" is the JNI descriptor for a Java byte array. Java bytes are signed while
                // the managed element type is byte, so the same bits appear as values 0 to 255 on
                // the managed side.
                if (RSA_PUBLIC_KEY_jfieldId == IntPtr.Zero)
                    RSA_PUBLIC_KEY_jfieldId = global::Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "RSA_PUBLIC_KEY", "[B");
                // As with LabelsOrder, ownership of the local reference from GetStaticObjectField
                // passes to FromJniHandle through TransferLocalRef.
                return global::Android.Runtime.JavaArray<byte>.FromJniHandle (global::Android.Runtime.JNIEnv.GetStaticObjectField (class_ref, RSA_PUBLIC_KEY_jfieldId), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='RUNS_COUNT_KEY']"
        [global::Android.Runtime.RegisterAttribute ("RUNS_COUNT_KEY")]
        public const string RunsCountKey = (string) "runs";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='SDK_VERSION']"
        [global::Android.Runtime.RegisterAttribute ("SDK_VERSION")]
        public const string SdkVersion = (string) "3.1412.08";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='SERIAL_NUMBER_SUFFIX']"
        [global::Android.Runtime.RegisterAttribute ("SERIAL_NUMBER_SUFFIX")]
        public const string SerialNumberSuffix = (string) "-cs31";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='SESSION_INACTIVE_PERIOD']"
        [global::Android.Runtime.RegisterAttribute ("SESSION_INACTIVE_PERIOD")]
        public const long SessionInactivePeriod = (long) 1800000;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='TOTAL_BACKGROUND_TIME_KEY']"
        [global::Android.Runtime.RegisterAttribute ("TOTAL_BACKGROUND_TIME_KEY")]
        public const string TotalBackgroundTimeKey = (string) "totalBackgroundTime";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='TOTAL_FOREGROUND_TIME_KEY']"
        [global::Android.Runtime.RegisterAttribute ("TOTAL_FOREGROUND_TIME_KEY")]
        public const string TotalForegroundTimeKey = (string) "totalForegroundTime";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='TOTAL_INACTIVE_TIME_KEY']"
        [global::Android.Runtime.RegisterAttribute ("TOTAL_INACTIVE_TIME_KEY")]
        public const string TotalInactiveTimeKey = (string) "totalInactiveTime";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='URL_LENGTH_LIMIT']"
        [global::Android.Runtime.RegisterAttribute ("URL_LENGTH_LIMIT")]
        public const int UrlLengthLimit = (int) 4096;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='USER_INTERACTION_COUNT_KEY']"
        [global::Android.Runtime.RegisterAttribute ("USER_INTERACTION_COUNT_KEY")]
        public const string UserInteractionCountKey = (string) "userInteractionCount";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='USER_SESSION_COUNT_KEY']"
        [global::Android.Runtime.RegisterAttribute ("USER_SESSION_COUNT_KEY")]
        public const string UserSessionCountKey = (string) "userSessionCount";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='USER_SESSION_INACTIVE_PERIOD']"
        [global::Android.Runtime.RegisterAttribute ("USER_SESSION_INACTIVE_PERIOD")]
        public const long UserSessionInactivePeriod = (long) 300000;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Constants']/field[@name='VID_KEY']"
        [global::Android.Runtime.RegisterAttribute ("VID_KEY")]
        public const string VidKey = (string) "vid";

        /// <summary>
        /// Holds the Java class reference that JNIEnv.FindClass fills in on the first class_ref
        /// access. It is zero before that, and later accesses reuse it instead of searching by name
        /// again.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Cached method ID of the Java no-argument constructor. It is used only when the exact
        /// Constants type is constructed.
        /// </summary>
        static IntPtr id_ctor;
        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists. The transfer value says
        /// whether this wrapper takes over the given reference or leaves it with the caller.
        /// </summary>
        protected Constants (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Two-step creation: StartCreateInstance makes the Java object and SetHandle ties it to
        /// this managed instance. FinishCreateInstance then runs the Java constructor, so the link
        /// exists before that constructor runs.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
        public Constants ()
            : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // The base constructor is given IntPtr.Zero, so a non-zero Handle here means the
            // runtime already attached a Java peer, for example when Java code created the object.
            // Returning keeps a second Java object from being made.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // A managed subclass has its own registered Java type. Creating an instance of
                // GetType() builds that type, so the subclass's overrides can be reached from
                // Java. Building the base Java class here would lose them.
                if (GetType () != typeof (Constants)) {
                    SetHandle (
                            global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
                            global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                    // Runs the "()V" constructor on the subclass's Java type and returns, so the
                    // exact-type path below is never reached for a subclass.
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }

                // Exact-type path. The constructor ID is looked up once and reused, then the base
                // Java class is created and its no-argument constructor is run through class_ref
                // and id_ctor.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
                        global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                // Runs the constructor found above on the object SetHandle just registered,
                // completing the second step of creation.
                global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }

        /// <summary>
        /// Every static field access, constructor and ThresholdClass goes through this property.
        /// FindClass fills java_class_handle on the first call and returns the cached reference
        /// afterwards.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return global::Android.Runtime.JNIEnv.FindClass ("com/jalvolio/utils/Constants", ref java_class_handle);
            }
        }
        /// <summary>
        /// The runtime uses this Java class when a call must reach this binding's own
        /// implementation and not an override.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }
        /// <summary>
        /// Compared with GetType() to tell whether the instance is exactly this bound type or a
        /// managed subclass of it.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (Constants); }
        }
    }
    [global::Android.Runtime.RegisterAttribute ("com/jalvolio/utils/CustomExceptionHandler", DoNotGenerateAcw=true)]
    public partial class CustomExceptionHandler : global::Java.Lang.Object, global::Java.Lang.Thread.IUncaughtExceptionHandler {
        /// <summary>
        /// Cached Java class reference for CustomExceptionHandler, filled in by the first class_ref
        /// access.
        /// </summary>
        internal static IntPtr java_class_handle;
        static IntPtr id_ctor_Lcom_jalvolio_analytics_Core_;
        /// <summary>
        /// The wrapped native callback delegate, created once. Because it sits in a static field,
        /// it stays reachable for as long as Java code may call through it.
        /// </summary>
        static Delegate cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_;
        /// <summary>
        /// Cached method ID of uncaughtException(Thread, Throwable). It is used for calls from
        /// managed code into Java.
        /// </summary>
        static IntPtr id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_;
        /// <summary>
        /// Lets the runtime wrap a Java handler that already exists, for example when the callback
        /// below resolves its Java this reference to a managed object.
        /// </summary>
        protected CustomExceptionHandler (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
        /// <summary>
        /// Resolves and caches the Java class by name, as Constants.class_ref does.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return global::Android.Runtime.JNIEnv.FindClass ("com/jalvolio/utils/CustomExceptionHandler", ref java_class_handle);
            }
        }
        /// <summary>
        /// Used for the non-virtual call in UncaughtException when the instance is a managed
        /// subclass.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }
        /// <summary>
        /// Equal to GetType() only for an exact CustomExceptionHandler, which selects the plain
        /// virtual call.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (CustomExceptionHandler); }
        }

        /// <summary>
        /// The Register attribute on UncaughtException names this method as its connector. The
        /// runtime calls it to get the native entry point when a managed subclass overrides the
        /// method and its Java type is registered.
        /// </summary>
        static Delegate GetUncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_Handler ()
        {
            // Wraps the static callback through JNINativeWrapper.CreateDelegate. The result is
            // stored on the first request, so every registration shares one delegate.
            if (cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ == null)
                cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_UncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_);
            return cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_;
        }

        /// <summary>
        /// Entry point for calls from Java. It turns the raw this, Thread and Throwable handles
        /// into managed objects and calls the virtual UncaughtException, so a subclass override
        /// runs.
        /// </summary>
        static void n_UncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            // DoNotTransfer is used because these handles belong to the JNI call. They are local
            // references that Java frees when the native method returns, so the managed wrappers
            // must not take ownership.
            global::Com.Jalvolio.Utils.CustomExceptionHandler __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.CustomExceptionHandler> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Thread p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Thread> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Throwable p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The call is virtual. An overriding subclass gets control here, and if the override
            // calls base, the base method goes back to Java non-virtually.
            __this.UncaughtException (p0, p1);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='CustomExceptionHandler']/method[@name='uncaughtException' and count(parameter)=2 and parameter[1][@type='java.lang.Thread'] and parameter[2][@type='java.lang.Throwable']]"
        [global::Android.Runtime.RegisterAttribute ("uncaughtException", "(Ljava/lang/Thread;Ljava/lang/Throwable;)V", "GetUncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_Handler")]
        public virtual unsafe void UncaughtException (global::Java.Lang.Thread p0, global::Java.Lang.Throwable p1)
        {
            // The ID is looked up lazily against class_ref, the Java class this binding wraps.
            if (id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ == IntPtr.Zero)
                id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "uncaughtException", "(Ljava/lang/Thread;Ljava/lang/Throwable;)V");
            try {
                // stackalloc puts the two arguments on the stack for this call only. This is
                // enough because the JNI call below finishes before the method returns, and it is
                // why the method is unsafe.
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);

                // For an exact CustomExceptionHandler, a normal virtual call lets Java dispatch to
                // its own implementation. For a managed subclass, a virtual call would reach the
                // subclass's Java type, come back through n_UncaughtException to the override, and
                // loop without end. So it calls the ThresholdClass implementation non-virtually,
                // looking up that method ID on every call.
                if (GetType () == ThresholdType)
                    global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_, __args);
                else
                    global::Android.Runtime.JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "uncaughtException", "(Ljava/lang/Thread;Ljava/lang/Throwable;)V"), __args);
            } finally {
            }
        }

    }

    /// <summary>
    /// Binds the Java class com.jalvolio.utils.Date, with no generated wrapper; the static UnixTime
    /// call needs no instance.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("com/jalvolio/utils/Date", DoNotGenerateAcw=true)]
    public class Date : global::Java.Lang.Object {
        /// <summary>
        /// Cached Java class reference for Date, filled in by the first class_ref access.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Cached ID of the no-argument Java constructor, used only when exactly Date is
        /// constructed.
        /// </summary>
        static IntPtr id_ctor;
        /// <summary>
        /// Cached ID of the static unixTime method. It stays zero until the first UnixTime call.
        /// </summary>
        static IntPtr id_unixTime;
        /// <summary>
        /// Wraps a Java Date object that already exists, with ownership given by transfer.
        /// </summary>
        protected Date (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Follows the same sequence as the Constants constructor: return at once if a Java peer is
        /// already attached, build the subclass's Java type for managed subclasses, otherwise run
        /// Date's own no-argument constructor.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
        public Date ()
            : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means the runtime has already attached this object to a Java peer,
            // so no new Java object is made.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // A managed subclass gets an instance of its own Java type, so the subclass's Java
                // type is created instead of the base class.
                if (GetType () != typeof (Date)) {
                    SetHandle (
                            global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
                            global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }

                // Only the exact Date type reaches this point. The constructor ID is fetched once
                // and reused by later instances.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
                        global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }

        /// <summary>
        /// Resolves com/jalvolio/utils/Date by name once and returns the cached reference after
        /// that.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return global::Android.Runtime.JNIEnv.FindClass ("com/jalvolio/utils/Date", ref java_class_handle);
            }
        }
        /// <summary>
        /// Java class used for non-virtual dispatch by runtime code that works with this binding.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }
        /// <summary>
        /// Marks Date as the type at which calls into Java are virtual and not non-virtual.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (Date); }
        }

        /// <summary>
        /// Static, so it needs only class_ref and never a Date instance or its constructor. The
        /// "()J" descriptor means no arguments and a Java long result, which maps to the C# long
        /// returned.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("unixTime", "()J", "")]
        public static long UnixTime ()
        {
            // The method ID is resolved with GetStaticMethodID, which finds static methods, and is
            // cached for later calls.
            if (id_unixTime == IntPtr.Zero) {
                id_unixTime = global::Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "unixTime", "()J");
            }

            try {
                // CallStaticLongMethod calls the Java method on the class and returns its long
                // result unchanged, so the meaning and units of the value are those of the Java
                // implementation.
                return global::Android.Runtime.JNIEnv.CallStaticLongMethod (class_ref, id_unixTime);
            } finally {
            }
        }

    }
}


namespace Com.Jalvolio.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='Utils']"
	[global::Android.Runtime.RegisterAttribute ("com/jalvolio/utils/Utils", DoNotGenerateAcw=true)]
	public class Utils : global::Java.Lang.Object {

		/// <summary>
		/// Holds the Java class reference for Utils, filled in by the first class_ref access.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Resolves com/jalvolio/utils/Utils by name on the first call and returns the cached
		/// java_class_handle afterwards.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/jalvolio/utils/Utils", ref java_class_handle);
			}
		}

		/// <summary>
		/// Wraps a Java Utils object that already exists, taking or leaving the reference as
		/// transfer says.
		/// </summary>
		protected Utils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached ID of the no-argument Java constructor, shared by every construction of the exact
		/// Utils type.
		/// </summary>
		static IntPtr id_ctor;
		/// <summary>
		/// Follows the same two-step creation as the other wrappers here: attach the Java object
		/// with SetHandle first, then run its Java constructor with FinishCreateInstance.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Utils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The object is already linked to a Java peer, so creating another would leave a Java
			// object that no wrapper refers to.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// For a managed subclass, the subclass's own Java type is created through its
				// managed Type, and the base constructor ID below is not used.
				if (GetType () != typeof (Utils)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// Exact Utils: the constructor ID is cached on first use, then the Java Utils
				// object is created and its no-argument constructor is run.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// Runs the constructor on the Java object just linked to this instance through
				// SetHandle.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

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

		/// <summary>
		/// Java class used for non-virtual dispatch into this binding's own implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Equal to GetType() only for an exact Utils instance, not for managed subclasses.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Utils); }
		}
	}
}

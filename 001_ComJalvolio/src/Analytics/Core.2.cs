using System;
using Android.Runtime;

namespace Com.Jalvolio.Analytics {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']"
	[global::Android.Runtime.Register ("com/jalvolio/analytics/Core", DoNotGenerateAcw=true)]
	public partial class Core : global::Java.Lang.Object {


		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='isSecure' and count(parameter)=0]"
		public virtual unsafe bool IsSecure {
			// The third argument names the static method the runtime asks for a callback when a
			// managed subclass overrides this getter. "()Z" is the JNI signature of a no-argument
			// method that returns a Java boolean.
			[global::Android.Runtime.Register ("isSecure", "()Z", "GetIsSecureHandler")]
			get {
				// The method ID is looked up once and then reused. Two threads racing on the first
				// read both store the same ID, so the check needs no lock. A signature string that
				// differs from the Java declaration fails here at run time, never at build time.
				if (id_isSecure == IntPtr.Zero)
					id_isSecure = JNIEnv.GetMethodID (class_ref, "isSecure", "()Z");
				try {
					// When the object is exactly this binding type, a virtual call lets Java
					// dispatch normally. For a managed subclass, Java dispatch would land back in
					// the managed override, so the call is made nonvirtually on ThresholdClass.
					// This reaches the Java implementation and keeps an override that calls base
					// from recursing forever. The nonvirtual path looks the ID up again on every
					// call, so it costs more than the cached path.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isSecure);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isSecure", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Held in a static field so the delegate is built only once and stays reachable for as
		/// long as Java may call through it. A collected delegate would leave Java holding a
		/// dangling function pointer.
		/// </summary>
		static Delegate cb_getKeepAliveAlarmReceiver;
#pragma warning disable 0169
		/// <summary>
		/// Found by name through the Register attribute on the getter and never called directly in
		/// this file, which is why the unused-member warning is switched off around it.
		/// </summary>
		static Delegate GetGetKeepAliveAlarmReceiverHandler ()
		{
			if (cb_getKeepAliveAlarmReceiver == null)
				cb_getKeepAliveAlarmReceiver = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetKeepAliveAlarmReceiver);
			return cb_getKeepAliveAlarmReceiver;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides the getter. jnienv is the calling
		/// thread's JNI environment and native__this is the Java object being asked.
		/// </summary>
		static IntPtr n_GetKeepAliveAlarmReceiver (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because the reference belongs to the Java caller for the length of
			// the call. Taking ownership would delete a reference this method does not own.
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference, which Java releases once the native call returns. A
			// null property gives Java a null reference.
			return JNIEnv.ToLocalJniHandle (__this.KeepAliveAlarmReceiver);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getKeepAliveAlarmReceiver' and count(parameter)=0]"
		public virtual unsafe global::Com.Jalvolio.Applications.KeepAliveAlarmReceiver KeepAliveAlarmReceiver {
			// The return type sits in another Java package, so the signature must carry its full
			// slash-separated class path. A dotted name would not be found.
			[global::Android.Runtime.Register ("getKeepAliveAlarmReceiver", "()Lcom/jalvolio/applications/KeepAliveAlarmReceiver;", "GetGetKeepAliveAlarmReceiverHandler")]
			get {
				if (id_getKeepAliveAlarmReceiver == IntPtr.Zero)
					id_getKeepAliveAlarmReceiver = JNIEnv.GetMethodID (class_ref, "getKeepAliveAlarmReceiver", "()Lcom/jalvolio/applications/KeepAliveAlarmReceiver;");
				try {
					// TransferLocalRef hands the local reference from the call to GetObject, which
					// releases it, so repeated reads do not pile up local references. A null Java
					// result comes back as null.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Applications.KeepAliveAlarmReceiver> (JNIEnv.CallObjectMethod  (Handle, id_getKeepAliveAlarmReceiver), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Applications.KeepAliveAlarmReceiver> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getKeepAliveAlarmReceiver", "()Lcom/jalvolio/applications/KeepAliveAlarmReceiver;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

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
			// The managed dictionary is turned into a Java map handle before it goes back to Java
			// as the return value.
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.Labels);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getLabels' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> Labels {
			// The signature names java.util.HashMap rather than Map, so it has to match the Java
			// declaration exactly. The same string appears in both branches below and must be
			// changed in all three places together.
			[global::Android.Runtime.Register ("getLabels", "()Ljava/util/HashMap;", "GetGetLabelsHandler")]
			get {
				if (id_getLabels == IntPtr.Zero)
					id_getLabels = JNIEnv.GetMethodID (class_ref, "getLabels", "()Ljava/util/HashMap;");
				try {
					// FromJniHandle wraps the returned Java map and takes over its local
					// reference.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getLabels), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLabels", "()Ljava/util/HashMap;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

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
			[global::Android.Runtime.Register ("getLiveTransmissionMode", "()Lcom/jalvolio/utils/TransmissionMode;", "GetGetLiveTransmissionModeHandler")]
			get {
				if (id_getLiveTransmissionMode == IntPtr.Zero)
					id_getLiveTransmissionMode = JNIEnv.GetMethodID (class_ref, "getLiveTransmissionMode", "()Lcom/jalvolio/utils/TransmissionMode;");
				try {
					// Live and offline modes share a return type but are separate Java methods,
					// each with its own cached ID. Reusing one ID for the other getter would
					// silently call the wrong method.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.TransmissionMode> (JNIEnv.CallObjectMethod  (Handle, id_getLiveTransmissionMode), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.TransmissionMode> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLiveTransmissionMode", "()Lcom/jalvolio/utils/TransmissionMode;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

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
			[global::Android.Runtime.Register ("getOfflineTransmissionMode", "()Lcom/jalvolio/utils/TransmissionMode;", "GetGetOfflineTransmissionModeHandler")]
			get {
				if (id_getOfflineTransmissionMode == IntPtr.Zero)
					id_getOfflineTransmissionMode = JNIEnv.GetMethodID (class_ref, "getOfflineTransmissionMode", "()Lcom/jalvolio/utils/TransmissionMode;");
				try {
					// Kept apart from the live-mode ID for the same reason. The two signature
					// strings differ only in the method name.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.TransmissionMode> (JNIEnv.CallObjectMethod  (Handle, id_getOfflineTransmissionMode), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.TransmissionMode> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOfflineTransmissionMode", "()Lcom/jalvolio/utils/TransmissionMode;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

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
			// NewString copies the managed string into a new Java string. A null property gives a
			// null reference.
			return JNIEnv.NewString (__this.PixelURL);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getPixelURL' and count(parameter)=0]"
		public virtual unsafe string PixelURL {
			[global::Android.Runtime.Register ("getPixelURL", "()Ljava/lang/String;", "GetGetPixelURLHandler")]
			get {
				if (id_getPixelURL == IntPtr.Zero)
					id_getPixelURL = JNIEnv.GetMethodID (class_ref, "getPixelURL", "()Ljava/lang/String;");
				try {
					// GetString copies the Java string into a managed string and releases the
					// local reference. A null Java string returns null.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getPixelURL), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPixelURL", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getPreviousGenesis;
#pragma warning disable 0169
		static Delegate GetGetPreviousGenesisHandler ()
		{
			if (cb_getPreviousGenesis == null)
				cb_getPreviousGenesis = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetPreviousGenesis);
			return cb_getPreviousGenesis;
		}

		/// <summary>
		/// A primitive long crosses JNI by value, so no reference is created or released here.
		/// </summary>
		static long n_GetPreviousGenesis (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PreviousGenesis;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getPreviousGenesis' and count(parameter)=0]"
		public virtual unsafe long PreviousGenesis {
			// "J" is the JNI code for a Java long, which is 64 bits like C# long, so the value
			// passes unchanged.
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
			// An int is returned directly with no reference handling, unlike the object getters.
			return __this.RunsCount;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getRunsCount' and count(parameter)=0]"
		public virtual unsafe int RunsCount {
			// "I" is a 32-bit Java int, the same width as C# int.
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
			// Marked obsolete, yet reads still take the same lookup and call path as every other
			// getter here.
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
			// This type lives in the same Java package as Core, and the signature still spells out
			// the full class path.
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
			// Storage and the other object getters each return a wrapper obtained from GetObject.
			// Whether two reads give the same managed instance rests on GetObject, not on this
			// property.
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
			// The nested Java package maps to the Task namespace, so the slash path in the
			// signature has one more segment than the other utility types.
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

	}
}

using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Jalvolio.Analytics {

	/// <java-name>
	/// com/jalvolio/analytics/Core
	/// </java-name>
	[global::Android.Runtime.Register ("com/jalvolio/analytics/Core", DoNotGenerateAcw=true)]
	public partial class Core : global::Java.Lang.Object {

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists. transfer says whether
		/// this wrapper takes over the reference passed in.
		/// </summary>
		protected Core (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public Core ()
			: base (
				IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When Java constructs the object first, the handle is attached before this body runs.
			// Returning here keeps a second Java instance from being created for the same managed
			// object.
			if (Handle != IntPtr.Zero)
				return;
			try {
				// A managed subclass gets a Java instance of its own Java class, built from
				// GetType(), so Java calls reach its overrides. Plain Core uses the cached
				// class_ref and constructor ID below instead.
				if (GetType () != typeof (Core)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// The constructor ID is looked up once and kept in a static field for all later
				// instances.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// Allocation and the Java constructor run as two separate steps. This attaches the
				// handle to this managed object before the Java constructor body runs, so a
				// constructor that calls an overridden method already finds this instance.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
		[global::Android.Runtime.Register ("Z")]
		protected unsafe  global::Java.Util.Timer Z {
			get {
				const string __id = "Z.Ljava/util/Timer;";
				if (Z_jfieldId == IntPtr.Zero)
					Z_jfieldId = JNIEnv.GetFieldID (class_ref, "Z", "Ljava/util/Timer;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, Z_jfieldId);
				// TransferLocalRef hands the local reference from GetObjectField to the returned
				// wrapper, which releases it, so no DeleteLocalRef is needed here.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Timer> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "Z.Ljava/util/Timer;";
				if (Z_jfieldId == IntPtr.Zero)
					Z_jfieldId = JNIEnv.GetFieldID (class_ref, "Z", "Ljava/util/Timer;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, Z_jfieldId, native_value);
				} finally {
					// After SetField the Java field holds the object, but the local reference made
					// for the call is still ours. It is released here; repeated sets without this
					// would fill the JNI local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("aa")]
		protected unsafe  string Aa {
			get {
				const string __id = "aa.Ljava/lang/String;";
				if (aa_jfieldId == IntPtr.Zero)
					aa_jfieldId = JNIEnv.GetFieldID (class_ref, "aa", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, aa_jfieldId);
				// GetString turns the Java string into a managed string and releases the local
				// reference in the same step.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "aa.Ljava/lang/String;";
				if (aa_jfieldId == IntPtr.Zero)
					aa_jfieldId = JNIEnv.GetFieldID (class_ref, "aa", "Ljava/lang/String;");
				// NewString creates a Java string as a local reference. It is released after the
				// store, for the same reason as in Z's setter.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, aa_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		[global::Android.Runtime.Register ("ad")]
		protected unsafe  System.Collections.IDictionary Ad {
			get {
				const string __id = "ad.Ljava/util/HashMap;";
				if (ad_jfieldId == IntPtr.Zero)
					ad_jfieldId = JNIEnv.GetFieldID (class_ref, "ad", "Ljava/util/HashMap;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, ad_jfieldId);
				// The returned dictionary wrapper takes ownership of the local reference read from
				// the field.
				return JavaDictionary.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "ad.Ljava/util/HashMap;";
				if (ad_jfieldId == IntPtr.Zero)
					ad_jfieldId = JNIEnv.GetFieldID (class_ref, "ad", "Ljava/util/HashMap;");
				// The managed dictionary is turned into a local HashMap reference for the store
				// and released afterwards.
				IntPtr native_value = JavaDictionary.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, ad_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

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

		[global::Android.Runtime.Register ("ag")]
		protected unsafe  long Ag {
			get {
				const string __id = "ag.J";
				if (ag_jfieldId == IntPtr.Zero)
					ag_jfieldId = JNIEnv.GetFieldID (class_ref, "ag", "J");
				// J is the JNI signature of a 64-bit Java long, which matches C# long. No
				// reference is involved, so nothing needs freeing.
				long __ret = JNIEnv.GetLongField (Handle, ag_jfieldId);
				return __ret;
			}
			set {
				const string __id = "ag.J";

				if (ag_jfieldId == IntPtr.Zero)
					ag_jfieldId = JNIEnv.GetFieldID (class_ref, "ag", "J");
				try {
					// A primitive is passed by value, so the finally has no reference to release.
					JNIEnv.SetField (Handle, ag_jfieldId, value);
				} finally {
				}
			}
		}

		[global::Android.Runtime.Register ("ah")]
		protected unsafe  bool Ah {
			get {
				const string __id = "ah.Z";
				if (ah_jfieldId == IntPtr.Zero)
					ah_jfieldId = JNIEnv.GetFieldID (class_ref, "ah", "Z");
				// Z is the JNI signature of a Java boolean. It maps to C# bool with no reference
				// to manage.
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

		[global::Android.Runtime.Register ("ai")]
		protected unsafe  global::Java.Lang.Thread.IUncaughtExceptionHandler Ai {
			get {
				const string __id = "ai.Ljava/lang/Thread$UncaughtExceptionHandler;";
				if (ai_jfieldId == IntPtr.Zero)
					ai_jfieldId = JNIEnv.GetFieldID (class_ref, "ai", "Ljava/lang/Thread$UncaughtExceptionHandler;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, ai_jfieldId);
				// The Java handler comes back as the binding's interface wrapper, which owns the
				// local reference.
				return global::Java.Lang.Object.GetObject<Java.Lang.Thread.IUncaughtExceptionHandler> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "ai.Ljava/lang/Thread$UncaughtExceptionHandler;";
				if (ai_jfieldId == IntPtr.Zero)
					ai_jfieldId = JNIEnv.GetFieldID (class_ref, "ai", "Ljava/lang/Thread$UncaughtExceptionHandler;");
				// The handler is turned into a local reference for the store and released
				// afterwards, like the Timer in Z.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, ai_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// FindClass stores the class reference in java_class_handle through ref, so the class is
		/// looked up once and reused by every field and method access.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/jalvolio/analytics/Core", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where the generated binding ends. The getters
		/// compare GetType() against ThresholdType to pick a virtual or a nonvirtual call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Core); }
		}
#pragma warning disable 0169
		/// <summary>
		/// Java reaches this through the handler name in getAppContext's Register attribute when a
		/// managed subclass overrides the member. The delegate is built once and kept in a static
		/// field, so it stays alive while Java holds the native entry.
		/// </summary>
		static Delegate GetGetAppContextHandler ()
		{
			if (cb_getAppContext == null)
				cb_getAppContext = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppContext);
			return cb_getAppContext;
		}

		/// <summary>
		/// DoNotTransfer is used because native__this belongs to the Java caller's frame, so the
		/// wrapper must not release it.
		/// </summary>
		static IntPtr n_GetAppContext (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The new local reference is handed to Java as the return value, and JNI frees it when
			// the native call returns.
			return JNIEnv.ToLocalJniHandle (__this.AppContext);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetAppContext_Landroid_content_Context_Handler ()
		{
			if (cb_setAppContext_Landroid_content_Context_ == null)
				cb_setAppContext_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppContext_Landroid_content_Context_);
			return cb_setAppContext_Landroid_content_Context_;
		}

		static void n_SetAppContext_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AppContext = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getAppContext' and count(parameter)=0]"
		public virtual unsafe global::Android.Content.Context AppContext {
			// The name and signature must match the Java method exactly, or GetMethodID fails at
			// first use.
			[global::Android.Runtime.Register ("getAppContext", "()Landroid/content/Context;", "GetGetAppContextHandler")]
			get {
				// The method ID is resolved once against Core's Java class and cached. The cached
				// ID is only used on the virtual path.
				if (id_getAppContext == IntPtr.Zero)
					id_getAppContext = JNIEnv.GetMethodID (class_ref, "getAppContext", "()Landroid/content/Context;");
				try {

					// A managed subclass has a type other than ThresholdType, so the else branch
					// calls Core's Java getter nonvirtually. A virtual call would go through Java
					// back to a managed override, and an override that calls base would recurse
					// without end.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallObjectMethod  (Handle, id_getAppContext), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAppContext", "()Landroid/content/Context;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		static Delegate GetGetAppNameHandler ()
		{
			if (cb_getAppName == null)
				cb_getAppName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppName);
			return cb_getAppName;
		}

		static IntPtr n_GetAppName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString makes a fresh Java string for the caller. Returning null or a string does
			// not touch the managed AppName value.
			return JNIEnv.NewString (__this.AppName);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getAppName' and count(parameter)=0]"
		public virtual unsafe string AppName {
			[global::Android.Runtime.Register ("getAppName", "()Ljava/lang/String;", "GetGetAppNameHandler")]
			get {
				if (id_getAppName == IntPtr.Zero)
					id_getAppName = JNIEnv.GetMethodID (class_ref, "getAppName", "()Ljava/lang/String;");
				try {

					// Same dispatch rule as AppContext: virtual for Core itself, nonvirtual for
					// managed subclasses.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAppName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAppName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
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
			[global::Android.Runtime.Register ("getApplicationState", "()Lcom/jalvolio/analytics/ApplicationState;", "GetGetApplicationStateHandler")]
			get {
				if (id_getApplicationState == IntPtr.Zero)
					id_getApplicationState = JNIEnv.GetMethodID (class_ref, "getApplicationState", "()Lcom/jalvolio/analytics/ApplicationState;");
				try {

					// The Java ApplicationState object is wrapped by its binding type, which takes
					// over the local reference.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.ApplicationState> (JNIEnv.CallObjectMethod  (Handle, id_getApplicationState), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.ApplicationState> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getApplicationState", "()Lcom/jalvolio/analytics/ApplicationState;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		static Delegate GetGetAutoStartLabelsHandler ()
		{
			if (cb_getAutoStartLabels == null)
				cb_getAutoStartLabels = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAutoStartLabels);
			return cb_getAutoStartLabels;
		}

		static IntPtr n_GetAutoStartLabels (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The dictionary goes back to Java as a local map reference, which JNI frees when the
			// call returns.
			return JavaDictionary<string, string>.ToLocalJniHandle (__this.AutoStartLabels);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetAutoStartLabels_Ljava_util_HashMap_Handler ()
		{
			if (cb_setAutoStartLabels_Ljava_util_HashMap_ == null)
				cb_setAutoStartLabels_Ljava_util_HashMap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAutoStartLabels_Ljava_util_HashMap_);
			return cb_setAutoStartLabels_Ljava_util_HashMap_;
		}

		static void n_SetAutoStartLabels_Ljava_util_HashMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			System.Collections.Generic.IDictionary<string, string> p0 = JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AutoStartLabels = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getAutoStartLabels' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> AutoStartLabels {
			// The declared return type is HashMap, not Map. A different signature here would not
			// resolve.
			[global::Android.Runtime.Register ("getAutoStartLabels", "()Ljava/util/HashMap;", "GetGetAutoStartLabelsHandler")]
			get {
				if (id_getAutoStartLabels == IntPtr.Zero)
					id_getAutoStartLabels = JNIEnv.GetMethodID (class_ref, "getAutoStartLabels", "()Ljava/util/HashMap;");
				try {

					// The Java map is wrapped as a string-to-string dictionary. The wrapper owns
					// the local reference from the call.
					if (GetType () == ThresholdType)
						return JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getAutoStartLabels), JniHandleOwnership.TransferLocalRef);
					else
						return JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAutoStartLabels", "()Ljava/util/HashMap;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		static Delegate GetGetAutoUpdateIntervalHandler ()
		{
			if (cb_getAutoUpdateInterval == null)
				cb_getAutoUpdateInterval = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetAutoUpdateInterval);
			return cb_getAutoUpdateInterval;
		}

		static long n_GetAutoUpdateInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A Java long is returned by value, so no JNI reference is created or freed.
			return __this.AutoUpdateInterval;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getAutoUpdateInterval' and count(parameter)=0]"
		public virtual unsafe long AutoUpdateInterval {
			[global::Android.Runtime.Register ("getAutoUpdateInterval", "()J", "GetGetAutoUpdateIntervalHandler")]
			get {
				if (id_getAutoUpdateInterval == IntPtr.Zero)
					id_getAutoUpdateInterval = JNIEnv.GetMethodID (class_ref, "getAutoUpdateInterval", "()J");
				try {

					// The J signature means the value is read as a 64-bit long on both paths.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getAutoUpdateInterval);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAutoUpdateInterval", "()J"));
				} finally {
				}
			}
		}

#pragma warning disable 0169
		static Delegate GetGetCacheFlusherHandler ()
		{
			if (cb_getCacheFlusher == null)
				cb_getCacheFlusher = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCacheFlusher);
			return cb_getCacheFlusher;
		}

		static IntPtr n_GetCacheFlusher (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The CacheFlusher wrapper's Java object is returned to the caller as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.CacheFlusher);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getCacheFlusher' and count(parameter)=0]"
		public virtual unsafe global::Com.Jalvolio.Utils.CacheFlusher CacheFlusher {
			[global::Android.Runtime.Register ("getCacheFlusher", "()Lcom/jalvolio/utils/CacheFlusher;", "GetGetCacheFlusherHandler")]
			get {
				if (id_getCacheFlusher == IntPtr.Zero)
					id_getCacheFlusher = JNIEnv.GetMethodID (class_ref, "getCacheFlusher", "()Lcom/jalvolio/utils/CacheFlusher;");
				try {

					// The CacheFlusher binding type wraps the returned object and owns its local
					// reference.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.CacheFlusher> (JNIEnv.CallObjectMethod  (Handle, id_getCacheFlusher), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.CacheFlusher> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCacheFlusher", "()Lcom/jalvolio/utils/CacheFlusher;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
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
			// A Java int maps to a 32-bit C# int and is returned by value.
			return __this.CacheMaxBatchFiles;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.analytics']/class[@name='Core']/method[@name='getCacheMaxBatchFiles' and count(parameter)=0]"
		public virtual unsafe int CacheMaxBatchFiles {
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
		/// Like the other handlers, the delegate is created on first request and then reused.
		/// </summary>
		static Delegate GetGetCacheMinutesToRetryHandler ()
		{
			if (cb_getCacheMinutesToRetry == null)
				cb_getCacheMinutesToRetry = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetCacheMinutesToRetry);
			return cb_getCacheMinutesToRetry;
		}

		/// <summary>
		/// The value goes back to Java as a primitive long, with no reference to manage.
		/// </summary>
		static long n_GetCacheMinutesToRetry (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Analytics.Core __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Analytics.Core> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CacheMinutesToRetry;
		}
#pragma warning restore 0169
	}
}

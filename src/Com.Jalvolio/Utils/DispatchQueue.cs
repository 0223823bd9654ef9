/*
 * Wraps a Java queue class so that C# code can call its enqueue, offer, process and stop methods
 * through JNI, and so that Java can call back into managed overrides of those methods. Each
 * instance method looks up its Java method ID once and caches it in a static field. It then calls
 * Java either virtually or non-virtually, depending on whether the instance is exactly this type
 * or a managed subclass. For the reverse path, the Register attributes name connector methods.
 * Each connector builds and caches a delegate to an n_ method, which turns the raw JNI handles
 * into managed objects and calls the matching virtual C# method.
 */
using System;
using Android.Runtime;

namespace Com.Jalvolio.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='DispatchQueue']"
	[global::Android.Runtime.Register ("com/jalvolio/utils/DispatchQueue", DoNotGenerateAcw=true)]
	[Obsolete ("This class is obsoleted in this android platform")]
	public class DispatchQueue : global::Java.Util.Concurrent.ConcurrentLinkedQueue {

		/// <summary>
		/// Each Register attribute binds a constant to the Java field of that name; the values 0 to
		/// 3 are compiled in here rather than read from Java at run time.
		/// </summary>
		[Register("LIVE_TRANSMISSION_MODE")]
		public const int LiveTransmissionMode = 0;

		[Register("OFFLINE_TRANSMISSION_MODE")]
		public const int OfflineTransmissionMode = 1;

		[Register("SECURE_MODE")]
		public const int SecureMode = 2;

		[Register("MEASUREMENT_LABEL_ORDER")]
		public const int MeasurementLabelOrder = 3;
		/// <summary>
		/// Holds the Java class reference; FindClass fills it on first use and returns the cached
		/// value after that.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every JNI method-ID lookup and non-virtual call in this class resolves the Java class
		/// through this property, so the class is found by name only once.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/jalvolio/utils/DispatchQueue", ref java_class_handle);
			}
		}
		/// <summary>
		/// The Java class whose own implementation is called when a managed subclass must bypass
		/// virtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		/// <summary>
		/// Compared with GetType() in every instance call to tell a plain wrapper apart from a
		/// managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (DispatchQueue); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; the transfer value says whether this wrapper
		/// takes over the given JNI reference or leaves it with the caller.
		/// </summary>
		protected DispatchQueue (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
		}

		static IntPtr id_ctor_Lcom_jalvolio_analytics_Core_;

		/// <summary>
		/// Cached method ID for enqueue; zero means it has not been looked up yet.
		/// </summary>
		static IntPtr id_enqueue_Lcom_jalvolio_measurement_Measurement_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='DispatchQueue']/method[@name='enqueue' and count(parameter)=1 and parameter[1][@type='com.jalvolio.measurement.Measurement']]"
		[global::Android.Runtime.Register ("enqueue", "(Lcom/jalvolio/measurement/Measurement;)V", "GetEnqueue_Lcom_jalvolio_measurement_Measurement_Handler")]
		public virtual unsafe void Enqueue (global::Com.Jalvolio.Measurement.Measurement p0)
		{
			// Lazy lookup: the first call pays for GetMethodID, and later calls reuse the static
			// ID.
			if (id_enqueue_Lcom_jalvolio_measurement_Measurement_ == IntPtr.Zero)
				id_enqueue_Lcom_jalvolio_measurement_Measurement_ = JNIEnv.GetMethodID (class_ref, "enqueue", "(Lcom/jalvolio/measurement/Measurement;)V");

			try {
				// The JNI argument array lives on the stack for this call only, so it needs no
				// freeing and cannot outlive the call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				// If the object is exactly this type, a virtual call lets Java pick the override.
				// If it is a managed subclass, the call is non-virtual and goes to this class's
				// Java code. For example, a subclass whose Enqueue override calls base.Enqueue
				// would otherwise have Java dispatch back through n_Enqueue into that same
				// override and recurse. The method ID for the non-virtual branch is looked up on
				// each call and is not cached.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_enqueue_Lcom_jalvolio_measurement_Measurement_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "enqueue", "(Lcom/jalvolio/measurement/Measurement;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for the Java method taking an int and an Object; the signature string must
		/// match that shape exactly or the lookup finds nothing.
		/// </summary>
		static IntPtr id_enqueueSettingChange_ILjava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='DispatchQueue']/method[@name='enqueueSettingChange' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.Object']]"
		[global::Android.Runtime.Register ("enqueueSettingChange", "(ILjava/lang/Object;)V", "GetEnqueueSettingChange_ILjava_lang_Object_Handler")]
		public virtual unsafe void EnqueueSettingChange (int p0, global::Java.Lang.Object p1)
		{
			if (id_enqueueSettingChange_ILjava_lang_Object_ == IntPtr.Zero)
				id_enqueueSettingChange_ILjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "enqueueSettingChange", "(ILjava/lang/Object;)V");

			try {
				// The int goes across as a plain JNI primitive, and the object goes across as its
				// Java reference.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_enqueueSettingChange_ILjava_lang_Object_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "enqueueSettingChange", "(ILjava/lang/Object;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Separate cache from the Runnable overload below: the two offer methods differ only in
		/// their JNI signature, and each signature resolves to its own method ID.
		/// </summary>
		static IntPtr id_offer_Lcom_jalvolio_measurement_Measurement_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='DispatchQueue']/method[@name='offer' and count(parameter)=1 and parameter[1][@type='com.jalvolio.measurement.Measurement']]"
		[global::Android.Runtime.Register ("offer", "(Lcom/jalvolio/measurement/Measurement;)Z", "GetOffer_Lcom_jalvolio_measurement_Measurement_Handler")]
		public virtual unsafe bool Offer (global::Com.Jalvolio.Measurement.Measurement p0)
		{
			if (id_offer_Lcom_jalvolio_measurement_Measurement_ == IntPtr.Zero)
				id_offer_Lcom_jalvolio_measurement_Measurement_ = JNIEnv.GetMethodID (class_ref, "offer", "(Lcom/jalvolio/measurement/Measurement;)Z");

			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				// Returns the Java boolean result unchanged on both the virtual and the
				// non-virtual path.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_offer_Lcom_jalvolio_measurement_Measurement_, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "offer", "(Lcom/jalvolio/measurement/Measurement;)Z"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Method ID for the offer overload that accepts a java.lang.Runnable, so a managed
		/// IRunnable can be offered as well as a Measurement.
		/// </summary>
		static IntPtr id_offer_Ljava_lang_Runnable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='DispatchQueue']/method[@name='offer' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
		[global::Android.Runtime.Register ("offer", "(Ljava/lang/Runnable;)Z", "GetOffer_Ljava_lang_Runnable_Handler")]
		public virtual unsafe bool Offer (global::Java.Lang.IRunnable p0)
		{
			if (id_offer_Ljava_lang_Runnable_ == IntPtr.Zero)
				id_offer_Ljava_lang_Runnable_ = JNIEnv.GetMethodID (class_ref, "offer", "(Ljava/lang/Runnable;)Z");

			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_offer_Ljava_lang_Runnable_, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "offer", "(Ljava/lang/Runnable;)Z"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached method ID for processAggregateData; it follows the same lookup-once and dispatch
		/// rules as Enqueue.
		/// </summary>
		static IntPtr id_processAggregateData_Lcom_jalvolio_measurement_Measurement_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='DispatchQueue']/method[@name='processAggregateData' and count(parameter)=1 and parameter[1][@type='com.jalvolio.measurement.Measurement']]"
		[global::Android.Runtime.Register ("processAggregateData", "(Lcom/jalvolio/measurement/Measurement;)V", "GetProcessAggregateData_Lcom_jalvolio_measurement_Measurement_Handler")]
		public virtual unsafe void ProcessAggregateData (global::Com.Jalvolio.Measurement.Measurement p0)
		{
			if (id_processAggregateData_Lcom_jalvolio_measurement_Measurement_ == IntPtr.Zero)
				id_processAggregateData_Lcom_jalvolio_measurement_Measurement_ = JNIEnv.GetMethodID (class_ref, "processAggregateData", "(Lcom/jalvolio/measurement/Measurement;)V");

			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_processAggregateData_Lcom_jalvolio_measurement_Measurement_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "processAggregateData", "(Lcom/jalvolio/measurement/Measurement;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached method ID for processEventCounter; it follows the same lookup-once and dispatch
		/// rules as Enqueue.
		/// </summary>
		static IntPtr id_processEventCounter_Lcom_jalvolio_measurement_Measurement_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.utils']/class[@name='DispatchQueue']/method[@name='processEventCounter' and count(parameter)=1 and parameter[1][@type='com.jalvolio.measurement.Measurement']]"
		[global::Android.Runtime.Register ("processEventCounter", "(Lcom/jalvolio/measurement/Measurement;)V", "GetProcessEventCounter_Lcom_jalvolio_measurement_Measurement_Handler")]
		public virtual unsafe void ProcessEventCounter (global::Com.Jalvolio.Measurement.Measurement p0)
		{
			if (id_processEventCounter_Lcom_jalvolio_measurement_Measurement_ == IntPtr.Zero)
				id_processEventCounter_Lcom_jalvolio_measurement_Measurement_ = JNIEnv.GetMethodID (class_ref, "processEventCounter", "(Lcom/jalvolio/measurement/Measurement;)V");

			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_processEventCounter_Lcom_jalvolio_measurement_Measurement_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "processEventCounter", "(Lcom/jalvolio/measurement/Measurement;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate that Java uses to reach a managed Enqueue override; it is built on
		/// first request and then reused.
		/// </summary>
		static Delegate cb_enqueue_Lcom_jalvolio_measurement_Measurement_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on Enqueue. It wraps n_Enqueue with
		/// JNINativeWrapper so that the delegate handed to Java is created only once.
		/// </summary>
		static Delegate GetEnqueue_Lcom_jalvolio_measurement_Measurement_Handler ()
		{
			if (cb_enqueue_Lcom_jalvolio_measurement_Measurement_ == null)
				cb_enqueue_Lcom_jalvolio_measurement_Measurement_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Enqueue_Lcom_jalvolio_measurement_Measurement_);
			return cb_enqueue_Lcom_jalvolio_measurement_Measurement_;
		}

		/// <summary>
		/// Entry point when Java calls enqueue on an object whose class is a managed subclass. It
		/// converts the handles and calls the virtual Enqueue, so the subclass's override runs.
		/// </summary>
		static void n_Enqueue_Lcom_jalvolio_measurement_Measurement_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer leaves ownership of the incoming references with the JNI caller, so
			// these wrappers do not release them.
			global::Com.Jalvolio.Utils.DispatchQueue __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.DispatchQueue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvolio.Measurement.Measurement p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Measurement.Measurement> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Enqueue (p0);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of enqueueSettingChange.
		/// </summary>
		static Delegate cb_enqueueSettingChange_ILjava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetEnqueueSettingChange_ILjava_lang_Object_Handler ()
		{
			if (cb_enqueueSettingChange_ILjava_lang_Object_ == null)
				cb_enqueueSettingChange_ILjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_EnqueueSettingChange_ILjava_lang_Object_);
			return cb_enqueueSettingChange_ILjava_lang_Object_;
		}

		/// <summary>
		/// The int argument arrives as a plain value, and only the object argument needs to be
		/// turned into a managed wrapper.
		/// </summary>
		static void n_EnqueueSettingChange_ILjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Jalvolio.Utils.DispatchQueue __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.DispatchQueue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.EnqueueSettingChange (p0, p1);
		}

		static Delegate cb_offer_Lcom_jalvolio_measurement_Measurement_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the Measurement overload of offer; its Func delegate type carries the bool
		/// result back to Java.
		/// </summary>
		static Delegate GetOffer_Lcom_jalvolio_measurement_Measurement_Handler ()
		{
			if (cb_offer_Lcom_jalvolio_measurement_Measurement_ == null)
				cb_offer_Lcom_jalvolio_measurement_Measurement_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Offer_Lcom_jalvolio_measurement_Measurement_);
			return cb_offer_Lcom_jalvolio_measurement_Measurement_;
		}

		/// <summary>
		/// Returns the managed override's result to Java as the boolean result of offer.
		/// </summary>
		static bool n_Offer_Lcom_jalvolio_measurement_Measurement_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalvolio.Utils.DispatchQueue __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.DispatchQueue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvolio.Measurement.Measurement p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Measurement.Measurement> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Offer (p0);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the Runnable overload of offer; it is kept apart from the
		/// Measurement overload's delegate.
		/// </summary>
		static Delegate cb_offer_Ljava_lang_Runnable_;
#pragma warning disable 0169
		static Delegate GetOffer_Ljava_lang_Runnable_Handler ()
		{
			if (cb_offer_Ljava_lang_Runnable_ == null)
				cb_offer_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Offer_Ljava_lang_Runnable_);
			return cb_offer_Ljava_lang_Runnable_;
		}

		/// <summary>
		/// The Java Runnable is exposed to managed code through the IRunnable interface before
		/// Offer is called.
		/// </summary>
		static bool n_Offer_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalvolio.Utils.DispatchQueue __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.DispatchQueue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.IRunnable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Offer (p0);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of processAggregateData.
		/// </summary>
		static Delegate cb_processAggregateData_Lcom_jalvolio_measurement_Measurement_;
#pragma warning disable 0169
		static Delegate GetProcessAggregateData_Lcom_jalvolio_measurement_Measurement_Handler ()
		{
			if (cb_processAggregateData_Lcom_jalvolio_measurement_Measurement_ == null)
				cb_processAggregateData_Lcom_jalvolio_measurement_Measurement_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ProcessAggregateData_Lcom_jalvolio_measurement_Measurement_);
			return cb_processAggregateData_Lcom_jalvolio_measurement_Measurement_;
		}

		/// <summary>
		/// Routes a Java call to processAggregateData into the managed virtual method, so an
		/// override of it takes effect.
		/// </summary>
		static void n_ProcessAggregateData_Lcom_jalvolio_measurement_Measurement_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalvolio.Utils.DispatchQueue __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.DispatchQueue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvolio.Measurement.Measurement p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Measurement.Measurement> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ProcessAggregateData (p0);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of processEventCounter.
		/// </summary>
		static Delegate cb_processEventCounter_Lcom_jalvolio_measurement_Measurement_;
#pragma warning disable 0169
		static Delegate GetProcessEventCounter_Lcom_jalvolio_measurement_Measurement_Handler ()
		{
			if (cb_processEventCounter_Lcom_jalvolio_measurement_Measurement_ == null)
				cb_processEventCounter_Lcom_jalvolio_measurement_Measurement_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ProcessEventCounter_Lcom_jalvolio_measurement_Measurement_);
			return cb_processEventCounter_Lcom_jalvolio_measurement_Measurement_;
		}

		/// <summary>
		/// Routes a Java call to processEventCounter into the managed virtual method, so an
		/// override of it takes effect.
		/// </summary>
		static void n_ProcessEventCounter_Lcom_jalvolio_measurement_Measurement_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalvolio.Utils.DispatchQueue __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.DispatchQueue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvolio.Measurement.Measurement p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Measurement.Measurement> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ProcessEventCounter (p0);
		}

#pragma warning restore 0169
		/// <summary>
		/// Cached method ID for the argument-free stop method.
		/// </summary>
		static IntPtr id_stop;
     
		/// <summary>
		/// The JNI signature ()V means no arguments and no result, so the call below passes no
		/// argument array.
		/// </summary>
		[Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("stop", "()V", "GetStopHandler")]
		public virtual unsafe void Stop ()
		{
			if (id_stop == IntPtr.Zero)
				id_stop = JNIEnv.GetMethodID (class_ref, "stop", "()V");

			try {
				// Same rule as the other methods: exact type calls virtually, and a managed
				// subclass calls this class's Java stop non-virtually.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_stop);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stop", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate through which Java reaches a managed Stop override.
		/// </summary>
		static Delegate cb_stop;
#pragma warning restore 0169

		/// <summary>
		/// Connector named by the Register attribute on Stop; its Action type takes only the JNI
		/// environment and this-object handles.
		/// </summary>
		static Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Stop);
			return cb_stop;
		}

		/// <summary>
		/// Converts the Java this-handle into its managed wrapper and calls the virtual Stop on it.
		/// </summary>
		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Utils.DispatchQueue __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Utils.DispatchQueue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Stop ();
		}
	}
}

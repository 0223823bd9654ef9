/*
 * Connects a Java streaming-analytics listener interface and a Java media-player plugin class to
 * managed code through JNI. IStreamSensePluginListenerInvoker wraps a Java object that implements
 * the listener, so that C# calls are forwarded to Java. IStreamSensePluginListenerImplementor is
 * the reverse: a Java peer whose callbacks raise C# EventHandlers, with event-args classes
 * carrying the callback arguments. StreamSenseMediaPlayerPlugin exposes the Java plugin's
 * duration, position, state-change, label and release methods. Every bound member follows the same
 * scheme: a lazily cached JNI method ID for calls from C# to Java, and a cached delegate plus a
 * static n_ method that Java calls back into.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;


namespace Com.Jalvolio.Streaming.Plugin {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalvolio.streaming.plugin']/interface[@name='StreamSensePluginListener']"
	[Register ("com/jalvolio/streaming/plugin/StreamSensePluginListener", DoNotGenerateAcw=true)]
	internal partial class IStreamSensePluginListenerInvoker : global::Java.Lang.Object, IStreamSensePluginListener {

		/// <summary>
		/// Global reference to this instance's Java class, used to resolve method IDs; it stays
		/// non-zero from construction until Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Wraps an existing Java listener handle. The base call runs Validate first, so a handle
		/// of the wrong Java type throws before any reference is taken.
		/// </summary>
		public IStreamSensePluginListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid for the current JNI
			// frame. It is promoted to a global reference so it can be kept in a field, and then
			// the local one is freed so it does not pile up.
			IntPtr local_ref =  Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Returns the managed peer for a Java handle, reusing one that already exists, and uses
		/// transfer to decide who owns the handle.
		/// </summary>
		public static IStreamSensePluginListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IStreamSensePluginListener> (handle, transfer);
		}

		/// <summary>
		/// Checks the handle against java_class_ref, the Java interface class found once at type
		/// initialisation. This check succeeds for any Java object that implements the interface,
		/// whatever its concrete class is.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jalvolio.streaming.plugin.StreamSensePluginListener"));
			return handle;
		}

		/// <summary>
		/// Frees the per-instance global class reference before the base disposal releases the
		/// object handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			// Zeroing the field after deletion makes a second Dispose call skip the
			// DeleteGlobalRef, so the same global reference is never freed twice.
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The class that method IDs and calls on this wrapper are resolved against; here it is the
		/// runtime class of the wrapped object.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IStreamSensePluginListenerInvoker); }
		}

		/// <summary>
		/// Delegate cached once per process, so the same marshalling thunk is handed to the runtime
		/// however often the handler is requested.
		/// </summary>
		static Delegate cb_onGetLabels_Lcom_jalvolio_streaming_StreamSenseEventType_Ljava_util_HashMap_;
		/// <summary>
		/// Wraps n_OnGetLabels in a delegate that Java can invoke as a native method;
		/// JNINativeWrapper.CreateDelegate adds the runtime's exception handling around the call.
		/// </summary>
		static Delegate GetOnGetLabels_Lcom_jalvolio_streaming_StreamSenseEventType_Ljava_util_HashMap_Handler ()
		{
			if (cb_onGetLabels_Lcom_jalvolio_streaming_StreamSenseEventType_Ljava_util_HashMap_ == null)
				cb_onGetLabels_Lcom_jalvolio_streaming_StreamSenseEventType_Ljava_util_HashMap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnGetLabels_Lcom_jalvolio_streaming_StreamSenseEventType_Ljava_util_HashMap_);
			return cb_onGetLabels_Lcom_jalvolio_streaming_StreamSenseEventType_Ljava_util_HashMap_;
		}

		/// <summary>
		/// Entry point when Java calls onGetLabels on a managed implementation. It looks up the
		/// managed object, converts both arguments, and dispatches through the interface.
		/// </summary>
		static void n_OnGetLabels_Lcom_jalvolio_streaming_StreamSenseEventType_Ljava_util_HashMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// DoNotTransfer is used because the handles belong to the Java caller for the length
			// of the call; the managed side must not delete them.
			global::Com.Jalvolio.Streaming.Plugin.IStreamSensePluginListener __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Streaming.Plugin.IStreamSensePluginListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvolio.Streaming.StreamSenseEventType p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Streaming.StreamSenseEventType> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Converts the Java HashMap handle into an IDictionary<string, string> for the managed
			// OnGetLabels.
			global::System.Collections.Generic.IDictionary<string, string> p1 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnGetLabels (p0, p1);
		}

		/// <summary>
		/// Method ID cache kept per instance, not static, because it is resolved against the
		/// per-instance class_ref.
		/// </summary>
		IntPtr id_onGetLabels_Lcom_jalvolio_streaming_StreamSenseEventType_Ljava_util_HashMap_;

		/// <summary>
		/// Forwards a C# call to the wrapped Java listener. The method ID is looked up on first
		/// use, the dictionary is turned into a temporary Java map, and both arguments are packed
		/// into a JValue array on the stack.
		/// </summary>
		public unsafe void OnGetLabels (global::Com.Jalvolio.Streaming.StreamSenseEventType p0, global::System.Collections.Generic.IDictionary<string, string> p1)
		{
			if (id_onGetLabels_Lcom_jalvolio_streaming_StreamSenseEventType_Ljava_util_HashMap_ == IntPtr.Zero)
				id_onGetLabels_Lcom_jalvolio_streaming_StreamSenseEventType_Ljava_util_HashMap_ = JNIEnv.GetMethodID (class_ref, "onGetLabels", "(Lcom/jalvolio/streaming/StreamSenseEventType;Ljava/util/HashMap;)V");
			// The local reference created here must be deleted after the call; otherwise every
			// call would leak one local reference until the thread returns to Java.
			IntPtr native_p1 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onGetLabels_Lcom_jalvolio_streaming_StreamSenseEventType_Ljava_util_HashMap_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Same delegate caching as for onGetLabels, but for the one-argument onPostStateChange
		/// callback.
		/// </summary>
		static Delegate cb_onPostStateChange_Lcom_jalvolio_streaming_StreamSenseState_;
		static Delegate GetOnPostStateChange_Lcom_jalvolio_streaming_StreamSenseState_Handler ()
		{
			if (cb_onPostStateChange_Lcom_jalvolio_streaming_StreamSenseState_ == null)
				cb_onPostStateChange_Lcom_jalvolio_streaming_StreamSenseState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPostStateChange_Lcom_jalvolio_streaming_StreamSenseState_);
			return cb_onPostStateChange_Lcom_jalvolio_streaming_StreamSenseState_;
		}

		/// <summary>
		/// Java-to-managed entry for onPostStateChange: it resolves the listener peer and the state
		/// object, then calls the interface method.
		/// </summary>
		static void n_OnPostStateChange_Lcom_jalvolio_streaming_StreamSenseState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalvolio.Streaming.Plugin.IStreamSensePluginListener __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Streaming.Plugin.IStreamSensePluginListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvolio.Streaming.StreamSenseState p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Streaming.StreamSenseState> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPostStateChange (p0);
		}

		IntPtr id_onPostStateChange_Lcom_jalvolio_streaming_StreamSenseState_;

		/// <summary>
		/// Calls the Java onPostStateChange on the wrapped object. The state object goes over as
		/// its existing handle, so no temporary reference has to be freed afterwards.
		/// </summary>
		public unsafe void OnPostStateChange (global::Com.Jalvolio.Streaming.StreamSenseState p0)
		{
			if (id_onPostStateChange_Lcom_jalvolio_streaming_StreamSenseState_ == IntPtr.Zero)
				id_onPostStateChange_Lcom_jalvolio_streaming_StreamSenseState_ = JNIEnv.GetMethodID (class_ref, "onPostStateChange", "(Lcom/jalvolio/streaming/StreamSenseState;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPostStateChange_Lcom_jalvolio_streaming_StreamSenseState_, __args);
		}

		/// <summary>
		/// Delegate cache for the onPreStateChange callback, built the same way as the other two.
		/// </summary>
		static Delegate cb_onPreStateChange_Lcom_jalvolio_streaming_StreamSenseState_;
		static Delegate GetOnPreStateChange_Lcom_jalvolio_streaming_StreamSenseState_Handler ()
		{
			if (cb_onPreStateChange_Lcom_jalvolio_streaming_StreamSenseState_ == null)
				cb_onPreStateChange_Lcom_jalvolio_streaming_StreamSenseState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPreStateChange_Lcom_jalvolio_streaming_StreamSenseState_);
			return cb_onPreStateChange_Lcom_jalvolio_streaming_StreamSenseState_;
		}

		/// <summary>
		/// Java-to-managed entry for onPreStateChange; it converts the handles and dispatches as
		/// the other callbacks do.
		/// </summary>
		static void n_OnPreStateChange_Lcom_jalvolio_streaming_StreamSenseState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalvolio.Streaming.Plugin.IStreamSensePluginListener __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Streaming.Plugin.IStreamSensePluginListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvolio.Streaming.StreamSenseState p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Streaming.StreamSenseState> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPreStateChange (p0);
		}

		IntPtr id_onPreStateChange_Lcom_jalvolio_streaming_StreamSenseState_;

		/// <summary>
		/// Calls the Java onPreStateChange on the wrapped object, resolving and caching the method
		/// ID on first use.
		/// </summary>
		public unsafe void OnPreStateChange (global::Com.Jalvolio.Streaming.StreamSenseState p0)
		{
			if (id_onPreStateChange_Lcom_jalvolio_streaming_StreamSenseState_ == IntPtr.Zero)
				id_onPreStateChange_Lcom_jalvolio_streaming_StreamSenseState_ = JNIEnv.GetMethodID (class_ref, "onPreStateChange", "(Lcom/jalvolio/streaming/StreamSenseState;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPreStateChange_Lcom_jalvolio_streaming_StreamSenseState_, __args);
		}

		/// <summary>
		/// Static field initialiser; it runs before any constructor, so Validate can rely on it
		/// during construction.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/jalvolio/streaming/plugin/StreamSensePluginListener");
	}

	public partial class GetLabelsEventArgs : global::System.EventArgs {
		/// <summary>
		/// Carries the two onGetLabels arguments to the OnGetLabelsHandler subscribers; the values
		/// are fixed at construction and exposed read-only.
		/// </summary>
		public GetLabelsEventArgs (global::Com.Jalvolio.Streaming.StreamSenseEventType p0, global::System.Collections.Generic.IDictionary<string, string> p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		global::Com.Jalvolio.Streaming.StreamSenseEventType p0;
		public global::Com.Jalvolio.Streaming.StreamSenseEventType P0 {
			get { return p0; }
		}

		global::System.Collections.Generic.IDictionary<string, string> p1;
		public global::System.Collections.Generic.IDictionary<string, string> P1 {
			get { return p1; }
		}
	}

	public partial class PostStateChangeEventArgs : global::System.EventArgs {
		/// <summary>
		/// Holds the state passed to onPostStateChange for subscribers of OnPostStateChangeHandler.
		/// </summary>
		public PostStateChangeEventArgs (global::Com.Jalvolio.Streaming.StreamSenseState p0)
		{
			this.p0 = p0;
		}

		global::Com.Jalvolio.Streaming.StreamSenseState p0;
		public global::Com.Jalvolio.Streaming.StreamSenseState P0 {
			get { return p0; }
		}
	}

	public partial class PreStateChangeEventArgs : global::System.EventArgs {
		/// <summary>
		/// Holds the state passed to onPreStateChange for subscribers of OnPreStateChangeHandler.
		/// </summary>
		public PreStateChangeEventArgs (global::Com.Jalvolio.Streaming.StreamSenseState p0)
		{
			this.p0 = p0;
		}

		global::Com.Jalvolio.Streaming.StreamSenseState p0;
		public global::Com.Jalvolio.Streaming.StreamSenseState P0 {
			get { return p0; }
		}
	}

	[global::Android.Runtime.RegisterAttribute ("mono/com/jalvolio/streaming/plugin/StreamSensePluginListenerImplementor")]
	internal sealed partial class IStreamSensePluginListenerImplementor : global::Java.Lang.Object, global::Com.Jalvolio.Streaming.Plugin.IStreamSensePluginListener {

		/// <summary>
		/// Object passed as the sender argument of every raised event, fixed at construction.
		/// </summary>
		object sender;

		/// <summary>
		/// Public delegate fields, not events; each callback raises one of them, and a null field
		/// means nobody is listening for that callback.
		/// </summary>
		public EventHandler<global::Com.Jalvolio.Streaming.Plugin.GetLabelsEventArgs> OnGetLabelsHandler;
		public EventHandler<global::Com.Jalvolio.Streaming.Plugin.PostStateChangeEventArgs> OnPostStateChangeHandler;
		public EventHandler<global::Com.Jalvolio.Streaming.Plugin.PreStateChangeEventArgs> OnPreStateChangeHandler;

		/// <summary>
		/// Creates the Java peer class in two steps. StartCreateInstance allocates the Java object
		/// and returns a local reference, whose ownership the base constructor takes over, and
		/// FinishCreateInstance then runs the Java no-argument constructor on it.
		/// </summary>
		public IStreamSensePluginListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/jalvolio/streaming/plugin/StreamSensePluginListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public void OnGetLabels (global::Com.Jalvolio.Streaming.StreamSenseEventType p0, global::System.Collections.Generic.IDictionary<string, string> p1)
		{
			// Copying the field into a local first means that a handler removed between the null
			// check and the call cannot turn into a null invocation.
			var __h = OnGetLabelsHandler;
			if (__h != null)
				__h (this.sender, new global::Com.Jalvolio.Streaming.Plugin.GetLabelsEventArgs (p0, p1));
		}

		public void OnPostStateChange (global::Com.Jalvolio.Streaming.StreamSenseState p0)
		{
			// Same snapshot-then-invoke pattern for the post-state callback.
			var __h = OnPostStateChangeHandler;
			if (__h != null)
				__h (this.sender, new global::Com.Jalvolio.Streaming.Plugin.PostStateChangeEventArgs (p0));
		}

		public void OnPreStateChange (global::Com.Jalvolio.Streaming.StreamSenseState p0)
		{
			// Same snapshot-then-invoke pattern for the pre-state callback.
			var __h = OnPreStateChangeHandler;
			if (__h != null)
				__h (this.sender, new global::Com.Jalvolio.Streaming.Plugin.PreStateChangeEventArgs (p0));
		}

		/// <summary>
		/// True only when all three handler fields are null, meaning no callback has any
		/// subscriber.
		/// </summary>
		internal static bool __IsEmpty (global::Com.Jalvolio.Streaming.Plugin.IStreamSensePluginListenerImplementor value)
		{
			return value.OnGetLabelsHandler == null && value.OnPostStateChangeHandler == null && value.OnPreStateChangeHandler == null;
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalvolio.streaming.plugin']/class[@name='StreamSenseMediaPlayerPlugin']"
	[Register ("com/jalvolio/streaming/plugin/StreamSenseMediaPlayerPlugin", DoNotGenerateAcw=true)]
	public partial class StreamSenseMediaPlayerPlugin : global::Com.Jalvolio.Streaming.Plugin.StreamSensePlugin, global::Com.Jalvolio.Streaming.Plugin.IStreamSensePlayer {
		/// <summary>
		/// Cache for the Java class handle, filled on first use through FindClass's ref parameter.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Hides the base class's class_ref. Calls made from this class therefore resolve against
		/// the Java class StreamSenseMediaPlayerPlugin, and the lookup happens only once thanks to
		/// java_class_handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/jalvolio/streaming/plugin/StreamSenseMediaPlayerPlugin", ref java_class_handle); }
		}

		/// <summary>
		/// Tells the call paths below which Java class to treat as this type's own when they choose
		/// between virtual and non-virtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with the runtime type: if it matches, the object is exactly this class; if not,
		/// it is a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (StreamSenseMediaPlayerPlugin); }
		}

		static IntPtr id_ctor_Landroid_media_MediaPlayer_;
		/// <summary>
		/// Wraps a Java object that already exists instead of creating a new one; transfer states
		/// whether this wrapper takes over the passed reference.
		/// </summary>
		protected StreamSenseMediaPlayerPlugin (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		static Delegate cb_getDuration;
		/// <summary>
		/// Supplies the delegate named in the Register attribute on Duration, so Java's getDuration
		/// can be routed to a managed override.
		/// </summary>
		static Delegate GetGetDurationHandler ()
		{
			if (cb_getDuration == null)
				cb_getDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetDuration);
			return cb_getDuration;
		}

		/// <summary>
		/// Java-to-managed entry for getDuration; it returns whatever the managed Duration property
		/// yields, including any subclass override.
		/// </summary>
		static long n_GetDuration (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Streaming.Plugin.StreamSenseMediaPlayerPlugin __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Streaming.Plugin.StreamSenseMediaPlayerPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Duration;
		}

		static IntPtr id_getDuration;
		/// <summary>
		/// Reads the duration from the Java getDuration method as a 64-bit value.
		/// </summary>
		public virtual unsafe long Duration {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.streaming.plugin']/class[@name='StreamSenseMediaPlayerPlugin']/method[@name='getDuration' and count(parameter)=0]"
			[Register ("getDuration", "()J", "GetGetDurationHandler")]
			get {
				// The ID is cached in a static field, because class_ref is the same for every
				// instance of this class.
				if (id_getDuration == IntPtr.Zero)
					id_getDuration = JNIEnv.GetMethodID (class_ref, "getDuration", "()J");
				try {

					// A normal virtual call is made only when the object is exactly this type. For
					// a managed subclass the call is non-virtual and goes straight to the Java
					// base implementation. Otherwise a subclass override that calls base.Duration
					// would be sent back to Java, then into n_GetDuration, then into the same
					// override again, without end.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (((global::Java.Lang.Object) this).Handle, id_getDuration);
					else
						return JNIEnv.CallNonvirtualLongMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDuration", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb_getPosition;
		/// <summary>
		/// Delegate source for getPosition, named in the Register attribute on Position.
		/// </summary>
		static Delegate GetGetPositionHandler ()
		{
			if (cb_getPosition == null)
				cb_getPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetPosition);
			return cb_getPosition;
		}

		/// <summary>
		/// Java-to-managed entry for getPosition; it returns the managed Position, which a subclass
		/// may override.
		/// </summary>
		static long n_GetPosition (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Streaming.Plugin.StreamSenseMediaPlayerPlugin __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Streaming.Plugin.StreamSenseMediaPlayerPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Position;
		}

		static IntPtr id_getPosition;
		/// <summary>
		/// Reads the current position from the Java getPosition method as a 64-bit value.
		/// </summary>
		public virtual unsafe long Position {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.streaming.plugin']/class[@name='StreamSenseMediaPlayerPlugin']/method[@name='getPosition' and count(parameter)=0]"
			[Register ("getPosition", "()J", "GetGetPositionHandler")]
			get {
				if (id_getPosition == IntPtr.Zero)
					id_getPosition = JNIEnv.GetMethodID (class_ref, "getPosition", "()J");
				try {

					// Same dispatch rule as Duration: virtual for the exact type, non-virtual to
					// the Java base for subclasses, so that base calls from overrides do not
					// recurse. The non-virtual branch looks up its method ID again on every call.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (((global::Java.Lang.Object) this).Handle, id_getPosition);
					else
						return JNIEnv.CallNonvirtualLongMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPosition", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb_onGetLabels_Lcom_jalvolio_streaming_StreamSenseEventType_Ljava_util_HashMap_;
		/// <summary>
		/// Delegate source for onGetLabels, so Java callers reach a managed override of
		/// OnGetLabels.
		/// </summary>
		static Delegate GetOnGetLabels_Lcom_jalvolio_streaming_StreamSenseEventType_Ljava_util_HashMap_Handler ()
		{
			if (cb_onGetLabels_Lcom_jalvolio_streaming_StreamSenseEventType_Ljava_util_HashMap_ == null)
				cb_onGetLabels_Lcom_jalvolio_streaming_StreamSenseEventType_Ljava_util_HashMap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnGetLabels_Lcom_jalvolio_streaming_StreamSenseEventType_Ljava_util_HashMap_);
			return cb_onGetLabels_Lcom_jalvolio_streaming_StreamSenseEventType_Ljava_util_HashMap_;
		}

		/// <summary>
		/// Java-to-managed entry: it finds the plugin peer, converts the event type and the
		/// HashMap, and calls the virtual OnGetLabels.
		/// </summary>
		static void n_OnGetLabels_Lcom_jalvolio_streaming_StreamSenseEventType_Ljava_util_HashMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Jalvolio.Streaming.Plugin.StreamSenseMediaPlayerPlugin __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Streaming.Plugin.StreamSenseMediaPlayerPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvolio.Streaming.StreamSenseEventType p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Streaming.StreamSenseEventType> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, string> p1 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnGetLabels (p0, p1);
		}

		/// <summary>
		/// Static method ID cache for onGetLabels on this class.
		/// </summary>
		static IntPtr id_onGetLabels_Lcom_jalvolio_streaming_StreamSenseEventType_Ljava_util_HashMap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.streaming.plugin']/class[@name='StreamSenseMediaPlayerPlugin']/method[@name='onGetLabels' and count(parameter)=2 and parameter[1][@type='com.jalvolio.streaming.StreamSenseEventType'] and parameter[2][@type='java.util.HashMap&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("onGetLabels", "(Lcom/jalvolio/streaming/StreamSenseEventType;Ljava/util/HashMap;)V", "GetOnGetLabels_Lcom_jalvolio_streaming_StreamSenseEventType_Ljava_util_HashMap_Handler")]
		public virtual unsafe void OnGetLabels (global::Com.Jalvolio.Streaming.StreamSenseEventType p0, global::System.Collections.Generic.IDictionary<string, string> p1)
		{
			if (id_onGetLabels_Lcom_jalvolio_streaming_StreamSenseEventType_Ljava_util_HashMap_ == IntPtr.Zero)
				id_onGetLabels_Lcom_jalvolio_streaming_StreamSenseEventType_Ljava_util_HashMap_ = JNIEnv.GetMethodID (class_ref, "onGetLabels", "(Lcom/jalvolio/streaming/StreamSenseEventType;Ljava/util/HashMap;)V");
			// Converted before the try block, so the finally clause always has a valid handle to
			// delete.
			IntPtr native_p1 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);

				// Virtual call for the exact type, non-virtual call to the Java implementation for
				// subclasses; both branches pass the same stack-allocated arguments.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onGetLabels_Lcom_jalvolio_streaming_StreamSenseEventType_Ljava_util_HashMap_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onGetLabels", "(Lcom/jalvolio/streaming/StreamSenseEventType;Ljava/util/HashMap;)V"), __args);
			} finally {
				// Runs even if the Java call throws, so the temporary map reference is always
				// freed.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate cb_onPostStateChange_Lcom_jalvolio_streaming_StreamSenseState_;
		/// <summary>
		/// Delegate source for onPostStateChange, so Java callers reach a managed override.
		/// </summary>
		static Delegate GetOnPostStateChange_Lcom_jalvolio_streaming_StreamSenseState_Handler ()
		{
			if (cb_onPostStateChange_Lcom_jalvolio_streaming_StreamSenseState_ == null)
				cb_onPostStateChange_Lcom_jalvolio_streaming_StreamSenseState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPostStateChange_Lcom_jalvolio_streaming_StreamSenseState_);
			return cb_onPostStateChange_Lcom_jalvolio_streaming_StreamSenseState_;
		}

		/// <summary>
		/// Java-to-managed entry: it finds the plugin peer and the state object, then calls the
		/// virtual OnPostStateChange.
		/// </summary>
		static void n_OnPostStateChange_Lcom_jalvolio_streaming_StreamSenseState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalvolio.Streaming.Plugin.StreamSenseMediaPlayerPlugin __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Streaming.Plugin.StreamSenseMediaPlayerPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvolio.Streaming.StreamSenseState p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Streaming.StreamSenseState> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPostStateChange (p0);
		}

		static IntPtr id_onPostStateChange_Lcom_jalvolio_streaming_StreamSenseState_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.streaming.plugin']/class[@name='StreamSenseMediaPlayerPlugin']/method[@name='onPostStateChange' and count(parameter)=1 and parameter[1][@type='com.jalvolio.streaming.StreamSenseState']]"
		[Register ("onPostStateChange", "(Lcom/jalvolio/streaming/StreamSenseState;)V", "GetOnPostStateChange_Lcom_jalvolio_streaming_StreamSenseState_Handler")]
		public virtual unsafe void OnPostStateChange (global::Com.Jalvolio.Streaming.StreamSenseState p0)
		{
			// Resolves the onPostStateChange ID on first use and caches it statically.
			if (id_onPostStateChange_Lcom_jalvolio_streaming_StreamSenseState_ == IntPtr.Zero)
				id_onPostStateChange_Lcom_jalvolio_streaming_StreamSenseState_ = JNIEnv.GetMethodID (class_ref, "onPostStateChange", "(Lcom/jalvolio/streaming/StreamSenseState;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				// Dispatch rule shared with the other members, which keeps overrides that call
				// base from recursing through Java.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPostStateChange_Lcom_jalvolio_streaming_StreamSenseState_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onPostStateChange", "(Lcom/jalvolio/streaming/StreamSenseState;)V"), __args);
			} finally {
			}
		}

		static Delegate cb_onPreStateChange_Lcom_jalvolio_streaming_StreamSenseState_;
		/// <summary>
		/// Delegate source for onPreStateChange.
		/// </summary>
		static Delegate GetOnPreStateChange_Lcom_jalvolio_streaming_StreamSenseState_Handler ()
		{
			if (cb_onPreStateChange_Lcom_jalvolio_streaming_StreamSenseState_ == null)
				cb_onPreStateChange_Lcom_jalvolio_streaming_StreamSenseState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPreStateChange_Lcom_jalvolio_streaming_StreamSenseState_);
			return cb_onPreStateChange_Lcom_jalvolio_streaming_StreamSenseState_;
		}

		/// <summary>
		/// Java-to-managed entry: it finds the peer, converts the state, and calls the virtual
		/// OnPreStateChange.
		/// </summary>
		static void n_OnPreStateChange_Lcom_jalvolio_streaming_StreamSenseState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalvolio.Streaming.Plugin.StreamSenseMediaPlayerPlugin __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Streaming.Plugin.StreamSenseMediaPlayerPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvolio.Streaming.StreamSenseState p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Streaming.StreamSenseState> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPreStateChange (p0);
		}

		static IntPtr id_onPreStateChange_Lcom_jalvolio_streaming_StreamSenseState_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.streaming.plugin']/class[@name='StreamSenseMediaPlayerPlugin']/method[@name='onPreStateChange' and count(parameter)=1 and parameter[1][@type='com.jalvolio.streaming.StreamSenseState']]"
		[Register ("onPreStateChange", "(Lcom/jalvolio/streaming/StreamSenseState;)V", "GetOnPreStateChange_Lcom_jalvolio_streaming_StreamSenseState_Handler")]
		public virtual unsafe void OnPreStateChange (global::Com.Jalvolio.Streaming.StreamSenseState p0)
		{
			// Resolves the onPreStateChange ID on first use and caches it statically.
			if (id_onPreStateChange_Lcom_jalvolio_streaming_StreamSenseState_ == IntPtr.Zero)
				id_onPreStateChange_Lcom_jalvolio_streaming_StreamSenseState_ = JNIEnv.GetMethodID (class_ref, "onPreStateChange", "(Lcom/jalvolio/streaming/StreamSenseState;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				// Virtual call for the exact type, non-virtual call to the Java method for managed
				// subclasses.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPreStateChange_Lcom_jalvolio_streaming_StreamSenseState_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onPreStateChange", "(Lcom/jalvolio/streaming/StreamSenseState;)V"), __args);
			} finally {
			}
		}

		static Delegate cb_release;
		/// <summary>
		/// Delegate source for release, named in the Register attribute on Release.
		/// </summary>
		static Delegate GetReleaseHandler ()
		{
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Release);
			return cb_release;
		}

		/// <summary>
		/// Java-to-managed entry for release; it forwards to the virtual Release, so a subclass can
		/// hook the call.
		/// </summary>
		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvolio.Streaming.Plugin.StreamSenseMediaPlayerPlugin __this = global::Java.Lang.Object.GetObject<global::Com.Jalvolio.Streaming.Plugin.StreamSenseMediaPlayerPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Release ();
		}

		static IntPtr id_release;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.streaming.plugin']/class[@name='StreamSenseMediaPlayerPlugin']/method[@name='release' and count(parameter)=0]"
		[Register ("release", "()V", "GetReleaseHandler")]
		public virtual unsafe void Release ()
		{
			// The release method ID is looked up once and then shared by every instance.
			if (id_release == IntPtr.Zero)
				id_release = JNIEnv.GetMethodID (class_ref, "release", "()V");
			try {

				// Same exact-type check as the other members: a subclass's base.Release() reaches
				// the Java release directly instead of coming back through n_Release.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_release);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "release", "()V"));
			} finally {
			}
		}

	}
}

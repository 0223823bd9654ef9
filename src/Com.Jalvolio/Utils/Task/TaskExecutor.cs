/*
 * Wraps the Java class com.jalvolio.utils.task.TaskExecutor for .NET. No members are bound, so the
 * type only names the class and holds references to its Java instances.
 */
using System;
using Android.Runtime;

namespace Com.Jalvolio.Utils.Task {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalvolio.utils.task']/class[@name='TaskExecutor']"
	[global::Android.Runtime.Register ("com/jalvolio/utils/task/TaskExecutor", DoNotGenerateAcw=true)]
	public partial class TaskExecutor : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/jalvolio/utils/task/TaskExecutor", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Lets the base class tell calls on this exact type apart from calls on a subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (TaskExecutor); }
		}

		protected TaskExecutor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

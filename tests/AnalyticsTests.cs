/*
 * Checks the analytics binding through the JNI calls it records in JNIEnv.Calls. The calls come
 * from a view sent through AnalyticsHelper, from Start and View invoked by reflection, and from
 * the label-order setter. Each test puts its own name prefix in the labels, so the shared call log
 * can be filtered to that test's calls.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;
using App.Core;
using Com.Jalvolio.Analytics;
using Xunit;

namespace Tests
{
	public class AnalyticsTests
	{
		// The binding's calls on its Java facade class whose labels carry a name with this prefix.
		static List<JniCall> Calls (string method, string namePrefix)
		{
			// The Java class name is read from the binding's RegisterAttribute, so the filter
			// follows whatever class the binding registers.
			var facade = typeof (JalvoLio).GetCustomAttribute<RegisterAttribute> ().Name;
			// The list is read while holding its lock, and ToList copies the matches before the
			// lock is released.
			lock (JNIEnv.Calls)
				return JNIEnv.Calls.Where (call => call.Class == facade && call.Method == method
					&& call.Args.FirstOrDefault () is IDictionary<string, string> labels
					&& labels.TryGetValue ("name", out var name) && name.StartsWith (namePrefix)).ToList ();
		}

		[Fact]
		public void SendViewReportsTheScreenAndItsPartsAsAViewWithLabels ()
		{
			AnalyticsHelper.Instance.SendView ("SendViewTest", "Topic", "Level 1");
			AnalyticsHelper.Instance.SendView ("SendViewTest", null, string.Empty);

			// Args[0] is the label dictionary that the filter in Calls has already matched.
			var names = Calls ("view", "SendViewTest").Select (call => ((IDictionary<string, string>) call.Args [0]) ["name"]);
			// A null or empty part is left out of the dotted name, so the second call reports only
			// the bare screen name.
			Assert.Equal (new [] { "SendViewTest.Topic.Level 1", "SendViewTest" }, names);
		}

		[Theory]
		[InlineData ("Start")]
		[InlineData ("View")]
		public void StartAndViewCallTheJavaMethodsThatTheirRegisterAttributesName (string method)
		{
			var bound = typeof (JalvoLio).GetMethod (method, new [] { typeof (IDictionary<string, string>) });
			var register = bound.GetCustomAttribute<RegisterAttribute> ();

			// Start and View are static, which is why the Invoke target is null.
			bound.Invoke (null, new object [] { new Dictionary<string, string> { { "name", "RegisterTest" + method } } });

			var call = Assert.Single (Calls (register.Name, "RegisterTest" + method));
			// Besides the method name, the recorded JNI signature must match the one the attribute
			// declares.
			Assert.Equal (register.Signature, call.Signature);
		}

		[Fact]
		public void TheLabelOrderIsSetAndCanBeCleared ()
		{
			JalvoLio.MeasurementLabelOrder_set (new [] { "name" });
			JalvoLio.MeasurementLabelOrder_set (null);

			lock (JNIEnv.Calls)
				Assert.Equal (2, JNIEnv.Calls.Count (call => call.Method == "setMeasurementLabelOrder"));
		}
	}
}

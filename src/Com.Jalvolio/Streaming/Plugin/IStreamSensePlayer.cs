/*
 * Declares a player binding whose Duration and Position getters each map to a Java method that
 * returns a long (JNI signature "()J"). The Register attributes name the Java interface, plus the
 * invoker type and handler methods that carry calls between Java and managed code.
 */
using System;
using Java.Interop;

using Android.Runtime;

namespace Com.Jalvolio.Streaming.Plugin
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalvolio.streaming.plugin']/interface[@name='StreamSensePlayer']"
	[Register ("com/jalvolio/streaming/plugin/StreamSensePlayer", "", "Com.Jalvolio.Streaming.Plugin.IStreamSensePlayerInvoker")]
	public interface IStreamSensePlayer : IJavaObject, IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.streaming.plugin']/interface[@name='IStreamSensePlayer']/method[@name='getDuration' and count(parameter)=0]"
		long Duration {
			// The connector string names a handler method and invoker type in the Jalvolio.Android
			// assembly, and the runtime finds them by name, so both must keep these names.
			[Register ("getDuration", "()J", "GetGetDurationHandler:Com.Jalvolio.Streaming.Plugin.IStreamSensePlayerInvoker, Jalvolio.Android")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.streaming.plugin']/interface[@name='IStreamSensePlayer']/method[@name='getPosition' and count(parameter)=0]"
		long Position {
			[Register ("getPosition", "()J", "GetGetPositionHandler:Com.Jalvolio.Streaming.Plugin.IStreamSensePlayerInvoker, Jalvolio.Android")]
			get;
		}

	}
}

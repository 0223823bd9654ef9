using System;
using System.Collections.Generic;
using Java.Interop;

using Android.Runtime;

namespace Com.Jalvolio.Streaming
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalvolio.streaming']/interface[@name='StreamSenseListener']"
	[Register ("com/jalvolio/streaming/StreamSenseListener", "", "Com.Jalvolio.Streaming.IStreamSenseListenerInvoker")]
	public interface IStreamSenseListener : IJavaObject, IDisposable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.streaming']/interface[@name='IStreamSenseListener']/method[@name='onStateChange' and count(parameter)=4 and parameter[1][@type='com.jalvolio.streaming.StreamSenseState'] and parameter[2][@type='com.jalvolio.streaming.StreamSenseState'] and parameter[3][@type='java.util.HashMap'] and parameter[4][@type='long']]"
		[Register ("onStateChange", "(Lcom/jalvolio/streaming/StreamSenseState;Lcom/jalvolio/streaming/StreamSenseState;Ljava/util/HashMap;J)V", "GetOnStateChange_Lcom_jalvolio_streaming_StreamSenseState_Lcom_jalvolio_streaming_StreamSenseState_Ljava_util_HashMap_JHandler:Com.Jalvolio.Streaming.IStreamSenseListenerInvoker, Jalvolio.Android")]
		void OnStateChange (global::Com.Jalvolio.Streaming.StreamSenseState p0, global::Com.Jalvolio.Streaming.StreamSenseState p1, IDictionary<string, string> p2, long p3);

	}
}

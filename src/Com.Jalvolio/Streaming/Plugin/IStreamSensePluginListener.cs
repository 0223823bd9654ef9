using System;
using System.Collections.Generic;
using Java.Interop;

using Android.Runtime;

namespace Com.Jalvolio.Streaming.Plugin
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalvolio.streaming.plugin']/interface[@name='StreamSensePluginListener']"
	[Register ("com/jalvolio/streaming/plugin/StreamSensePluginListener", "", "Com.Jalvolio.Streaming.Plugin.IStreamSensePluginListenerInvoker")]
	public interface IStreamSensePluginListener : IJavaObject, IDisposable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.streaming.plugin']/interface[@name='IStreamSensePluginListener']/method[@name='onGetLabels' and count(parameter)=2 and parameter[1][@type='com.jalvolio.streaming.StreamSenseEventType'] and parameter[2][@type='java.util.HashMap']]"
		[Register ("onGetLabels", "(Lcom/jalvolio/streaming/StreamSenseEventType;Ljava/util/HashMap;)V", "GetOnGetLabels_Lcom_jalvolio_streaming_StreamSenseEventType_Ljava_util_HashMap_Handler:Com.Jalvolio.Streaming.Plugin.IStreamSensePluginListenerInvoker, Jalvolio.Android")]
		void OnGetLabels (global::Com.Jalvolio.Streaming.StreamSenseEventType p0, IDictionary<string, string> p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.streaming.plugin']/interface[@name='IStreamSensePluginListener']/method[@name='onPostStateChange' and count(parameter)=1 and parameter[1][@type='com.jalvolio.streaming.StreamSenseState']]"
		[Register ("onPostStateChange", "(Lcom/jalvolio/streaming/StreamSenseState;)V", "GetOnPostStateChange_Lcom_jalvolio_streaming_StreamSenseState_Handler:Com.Jalvolio.Streaming.Plugin.IStreamSensePluginListenerInvoker, Jalvolio.Android")]
		void OnPostStateChange (global::Com.Jalvolio.Streaming.StreamSenseState p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvolio.streaming.plugin']/interface[@name='IStreamSensePluginListener']/method[@name='onPreStateChange' and count(parameter)=1 and parameter[1][@type='com.jalvolio.streaming.StreamSenseState']]"
		[Register ("onPreStateChange", "(Lcom/jalvolio/streaming/StreamSenseState;)V", "GetOnPreStateChange_Lcom_jalvolio_streaming_StreamSenseState_Handler:Com.Jalvolio.Streaming.Plugin.IStreamSensePluginListenerInvoker, Jalvolio.Android")]
		void OnPreStateChange (global::Com.Jalvolio.Streaming.StreamSenseState p0);

	}
}

// Stand-in for the Parse push SDK: the installation is kept in memory, and a push is handed in with ParsePush.Receive.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;

namespace Parse
{
	public static class ParseClient
	{
		public static void Initialize (string applicationId, string dotnetKey)
		{
			// No Parse server can be reached here, so there is nothing to connect to.
		}
	}

	public class ParseInstallation
	{
		static readonly ParseInstallation _current = new ParseInstallation ();
		readonly Dictionary<string, object> _values = new Dictionary<string, object> ();

		public static ParseInstallation CurrentInstallation {
			get { return _current; }
		}

		public IEnumerable<string> Channels { get; set; }

		public void Add (string key, object value)
		{
			_values.Add (key, value);
		}

		public void Remove (string key)
		{
			_values.Remove (key);
		}

		public Task SaveAsync ()
		{
			return Task.CompletedTask;
		}
	}

	public class ParsePushNotificationEventArgs : EventArgs
	{
		public string StringPayload { get; internal set; }
		public IDictionary<string, object> Payload { get; internal set; }
	}

	public static class ParsePush
	{
		public static event EventHandler<ParsePushNotificationEventArgs> ParsePushNotificationReceived;

		/// <summary>
		/// Raises a push as it arrives from the server: a JSON object such as {"alert":"…","type":"challenge"}.
		/// </summary>
		public static void Receive (string json)
		{
			var handler = ParsePushNotificationReceived;
			if (handler != null)
				handler (null, new ParsePushNotificationEventArgs {
					StringPayload = json,
					Payload = (IDictionary<string, object>)ToObject (JsonDocument.Parse (json).RootElement)
				});
		}

		static object ToObject (JsonElement element)
		{
			switch (element.ValueKind) {
			case JsonValueKind.Object:
				return element.EnumerateObject ().ToDictionary (p => p.Name, p => ToObject (p.Value));
			case JsonValueKind.Array:
				return element.EnumerateArray ().Select (ToObject).ToList ();
			case JsonValueKind.String:
				return element.GetString ();
			case JsonValueKind.Number:
				long number;
				return element.TryGetInt64 (out number) ? (object)number : element.GetDouble ();
			case JsonValueKind.True:
			case JsonValueKind.False:
				return element.GetBoolean ();
			default:
				return null;
			}
		}
	}
}

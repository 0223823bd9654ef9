// Part of the Android host stand-in: shared preferences, kept in one XML file per name in $HOME/shared_prefs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Android.Content
{
	// Not partial: an enum cannot be.
	public enum FileCreationMode
	{
		Private = 0
	}

	public partial interface ISharedPreferences : IDisposable
	{
		bool Contains (string key);
		bool GetBoolean (string key, bool defValue);
		int GetInt (string key, int defValue);
		string GetString (string key, string defValue);
		ISharedPreferencesEditor Edit ();
	}

	public partial interface ISharedPreferencesEditor : IDisposable
	{
		bool Commit ();
		ISharedPreferencesEditor PutBoolean (string key, bool value);
		ISharedPreferencesEditor PutInt (string key, int value);
		ISharedPreferencesEditor PutString (string key, string value);
		ISharedPreferencesEditor Remove (string key);
	}

	/// <summary>
	/// One instance per name, as on Android, read from its file when first opened.
	/// </summary>
	partial class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		static readonly Dictionary<string, SharedPreferences> _opened = new Dictionary<string, SharedPreferences> ();

		readonly string _path;
		readonly Dictionary<string, object> _values = new Dictionary<string, object> ();

		SharedPreferences (string path)
		{
			_path = path;
			if (!File.Exists (path))
				return;
			foreach (var element in XElement.Load (path).Elements ()) {
				var key = (string)element.Attribute ("name");
				// Android's long, float and string-set entries are skipped here, so the next
				// Commit drops them from the file.
				if (element.Name == "string")
					_values [key] = element.Value;
				else if (element.Name == "int")
					_values [key] = (int)element.Attribute ("value");
				else if (element.Name == "boolean")
					_values [key] = (bool)element.Attribute ("value");
			}
		}

		public static SharedPreferences Open (string name)
		{
			// Android keeps the file in the app's data folder; this stub uses the user's home
			// folder.
			var folder = Path.Combine (System.Environment.GetFolderPath (System.Environment.SpecialFolder.UserProfile), "shared_prefs");
			var path = Path.Combine (folder, name + ".xml");
			lock (_opened) {
				SharedPreferences preferences;
				if (!_opened.TryGetValue (path, out preferences))
					_opened [path] = preferences = new SharedPreferences (path);
				return preferences;
			}
		}

		public bool Contains (string key)
		{
			lock (_values)
				return _values.ContainsKey (key);
		}

		public bool GetBoolean (string key, bool defValue)
		{
			return (bool)Get (key, defValue);
		}

		public int GetInt (string key, int defValue)
		{
			return (int)Get (key, defValue);
		}

		public string GetString (string key, string defValue)
		{
			return (string)Get (key, defValue);
		}

		object Get (string key, object defValue)
		{
			object value;
			lock (_values)
				return _values.TryGetValue (key, out value) ? value : defValue;
		}

		public ISharedPreferencesEditor Edit ()
		{
			return new Editor (this);
		}

		/// <summary>
		/// Applies the removals, then the values put, and writes the whole file.
		/// </summary>
		bool Apply (IEnumerable<string> removals, Dictionary<string, object> puts)
		{
			lock (_values) {
				// Removals run before puts whatever the call order, so put then remove of one key
				// keeps the value; on Android the later call wins.
				foreach (var key in removals)
					_values.Remove (key);
				foreach (var put in puts)
					_values [put.Key] = put.Value;
				Directory.CreateDirectory (Path.GetDirectoryName (_path));
				new XElement ("map", _values.Select (v => v.Value is string
					? new XElement ("string", new XAttribute ("name", v.Key), v.Value)
					: new XElement (v.Value is int ? "int" : "boolean", new XAttribute ("name", v.Key), new XAttribute ("value", v.Value)))).Save (_path);
				// A failed write throws here; Android's Commit returns false instead.
				return true;
			}
		}

		partial class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			readonly SharedPreferences _preferences;
			readonly HashSet<string> _removals = new HashSet<string> ();
			readonly Dictionary<string, object> _puts = new Dictionary<string, object> ();

			public Editor (SharedPreferences preferences)
			{
				_preferences = preferences;
			}

			public bool Commit ()
			{
				return _preferences.Apply (_removals, _puts);
			}

			public ISharedPreferencesEditor PutBoolean (string key, bool value)
			{
				_puts [key] = value;
				return this;
			}

			public ISharedPreferencesEditor PutInt (string key, int value)
			{
				_puts [key] = value;
				return this;
			}

			public ISharedPreferencesEditor PutString (string key, string value)
			{
				// As on Android, a null value removes the key.
				if (value == null)
					return Remove (key);
				_puts [key] = value;
				return this;
			}

			public ISharedPreferencesEditor Remove (string key)
			{
				_removals.Add (key);
				return this;
			}
		}
	}
}

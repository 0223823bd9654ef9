using System.Collections.Generic;

namespace Ixsavik.Toolkit
{
	/// <summary>
	/// Hands objects to fragments that the system builds later with their bare constructor: a
	/// NewInstance saves the object under a key, the constructor reads it back. One process-wide
	/// store, so a second save under the same key replaces the first.
	/// </summary>
	public class FragmentCache
	{
		static FragmentCache _instance;

		readonly Dictionary<string, object> _parameters = new Dictionary<string, object> ();

		public static FragmentCache Instance
		{
			get { return _instance ?? (_instance = new FragmentCache ()); }
		}

		public void SaveFragmentParameter (string key, object value)
		{
			_parameters [key] = value;
		}

		/// <summary>
		/// Null for a key that was never saved.
		/// </summary>
		public object GetFragmentParameter (string key)
		{
			object value;
			_parameters.TryGetValue (key, out value);
			return value;
		}
	}
}

// Part of the Android host stand-in: Intent, a request to start an activity, with its extras.
using System;
using System.Collections.Generic;

namespace Android.Content
{
	public partial class Intent : Java.Lang.Object
	{
		readonly Dictionary<string, object> _extras = new Dictionary<string, object> ();
		readonly Type _componentType;

		public Intent (Context packageContext, Type type)
		{
			_componentType = type;
		}

		public Intent PutExtra (string name, string value)
		{
			_extras [name] = value;
			return this;
		}

		public string GetStringExtra (string name)
		{
			object value;
			return _extras.TryGetValue (name, out value) ? value as string : null;
		}
	}
}

// Stand-in for the parts of Android.Content.Intent (Mono.Android) that the screens use: actions, categories, flags, types and more extras.
using System;
using System.Collections.Generic;
using Android.OS;

namespace Android.Content
{
	[Flags]
	public enum ActivityFlags
	{
		GrantReadUriPermission = 1,
		NewTask = 268435456,
		ClearTask = 32768
	}

	public partial class Intent
	{
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionView = "android.intent.action.VIEW";
		public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
		public const string CategoryDefault = "android.intent.category.DEFAULT";
		public const string CategoryLauncher = "android.intent.category.LAUNCHER";
		public const string ExtraStream = "android.intent.extra.STREAM";
		public const string ExtraText = "android.intent.extra.TEXT";

		/// <summary>
		/// A list, so adding the same category twice keeps both. Android keeps categories in a set,
		/// and its Categories is null until one is added.
		/// </summary>
		readonly List<string> categories = new List<string> ();
		string mimeType;

		public Intent ()
		{
		}

		public Intent (string action)
		{
			Action = action;
		}

		public Intent (string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		public string Action { get; set; }
		public Android.Net.Uri Data { get; private set; }
		public ActivityFlags Flags { get; private set; }
		public string Package { get; private set; }
		public ICollection<string> Categories { get { return categories; } }

		public Intent SetAction (string action)
		{
			Action = action;
			return this;
		}

		public Intent AddCategory (string category)
		{
			categories.Add (category);
			return this;
		}

		public bool HasCategory (string category)
		{
			return categories.Contains (category);
		}

		public Intent AddFlags (ActivityFlags flags)
		{
			Flags |= flags;
			return this;
		}

		public Intent SetPackage (string packageName)
		{
			Package = packageName;
			return this;
		}

		public Intent SetType (string type)
		{
			// Only the type is stored here. Android's setType also clears the intent's data URI.
			mimeType = type;
			return this;
		}

		public Intent PutExtra (string name, bool value)
		{
			_extras [name] = value;
			return this;
		}

		public Intent PutExtra (string name, IParcelable value)
		{
			_extras [name] = value;
			return this;
		}

		public bool GetBooleanExtra (string name, bool defaultValue)
		{
			object value;
			return _extras.TryGetValue (name, out value) && value is bool ? (bool)value : defaultValue;
		}
	}
}

// Stand-in for Java.Lang.Class (Mono.Android): the Java class of a managed type, as the up-navigation stack names an activity.
using System;

namespace Java.Lang
{
	public sealed partial class Class : Object
	{
		Class (Type type)
		{
			Type = type;
		}

		internal Type Type { get; private set; }

		public static Class FromType (Type type)
		{
			return new Class (type);
		}
	}
}

// Part of the Android host stand-in: the table of Java packages that a binding registers for its managed types.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
	public static partial class TypeManager
	{
		static readonly Dictionary<string, Converter<string, Type>> packages = new Dictionary<string, Converter<string, Type>> ();

		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			lock (TypeManager.packages)
				for (int i = 0; i < packages.Length; i++)
					TypeManager.packages [packages [i]] = lookups [i];
		}

		/// <summary>
		/// A mapping is "java/type:Managed.Type, Assembly"; null when the Java type has none.
		/// </summary>
		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			foreach (var mapping in mappings)
				if (mapping.StartsWith (javaType + ":", StringComparison.Ordinal))
					return mapping.Substring (javaType.Length + 1);
			return null;
		}
	}
}

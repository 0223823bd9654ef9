/*
 * Registers package names and type-lookup delegates with TypeManager, passing empty arrays; Lookup
 * maps a Java type name to a .NET Type.
 */
namespace Java.Interop {

	class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[]{
					},
					new System.Converter<string, global::System.Type> [] {
					}
			);
		}

		static global::System.Type Lookup (string[] mappings, string javaType)
		{
			string type = TypeManager.LookupTypeMapping (mappings, javaType);
			// No mapping found returns null without calling Type.GetType.
			if (type == null)
				return null;
			return global::System.Type.GetType (type);
		}
	}
}

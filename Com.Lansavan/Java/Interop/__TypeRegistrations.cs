/*
 * Registers an empty list of Java packages and type lookups with TypeManager; Lookup maps a Java
 * type name to a loaded .NET Type, or null when no mapping exists.
 */
using System;
using Java.Interop;

namespace Java.Interop {
	internal class __TypeRegistrations {
		public static void RegisterPackages () {
			TypeManager.RegisterPackages (
					new string[]{
					},
					new Converter<string, Type> [] {
					} 
			);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			if (type == null)
				return null;
			return Type.GetType (type);
		}
	}
}

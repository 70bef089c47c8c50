/*
 * Registers an empty set of Java packages with TypeManager, and can resolve a Java type name to a
 * managed Type through a mapping table.
 */
using System;

namespace Java.Interop
{
	internal class __TypeRegistrations
	{
		public __TypeRegistrations ()
		{
		}

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (new string [0], new Converter<string, Type> [0]);
		}

		static Type Lookup (string [] mappings, string javaType)
		{
			string managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			if (managedType == null)
				return null;
			return Type.GetType (managedType);
		}
	}
}

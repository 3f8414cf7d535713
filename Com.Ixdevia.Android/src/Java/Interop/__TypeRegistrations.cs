/*
 * Registers an empty package list with the type manager, and resolves a Java type name to a
 * managed Type, giving null when no mapping matches.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace Java.Interop
{
	internal class __TypeRegistrations
	{
		public static void RegisterPackages()
		{
			TypeManager.RegisterPackages (new string [] {  },
				new Converter <string, Type>[] {  });
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			var t = TypeManager.LookupTypeMapping (mappings, javaType);
			if (t == null)
				return null;
			return Type.GetType (t);
		}
	}
}

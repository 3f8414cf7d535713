/*
 * Resolves Java type names to managed types: Lookup maps a name through TypeManager, then loads
 * the resulting type by name and returns null when no mapping exists.
 */
using System;
using System.Linq;
using Java.Interop;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			global::Java.Interop.TypeManager.RegisterPackages (new string[]{
			}, new global::System.Converter<string,global::System.Type> [] {
			});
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

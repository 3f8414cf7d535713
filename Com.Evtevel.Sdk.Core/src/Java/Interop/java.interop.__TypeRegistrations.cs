/*
 * Hands TypeManager a list of Java packages and matching type-lookup functions; here both arrays
 * are empty.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
				new string [] {
				},
				new global::System.Converter<string, global::System.Type> [] {
				}
			);
		}

		/// <summary>
		/// Returns null when TypeManager has no mapping for javaType; otherwise Type.GetType loads
		/// the mapped name, yielding null if it cannot.
		/// </summary>
		private static global::System.Type Lookup (string[] mappings, string javaType)
		{
			string v = TypeManager.LookupTypeMapping (mappings, javaType);
			if (v == null) {
				return null;
			}
			return global::System.Type.GetType (v);
		}

	}
}

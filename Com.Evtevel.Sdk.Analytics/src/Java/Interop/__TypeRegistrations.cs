using System;
using Android.Runtime;

namespace Java.Interop {
	/// <summary>
	/// Provides the Type Map for the .NET types contained in the application.
	/// </summary>
	/// <remarks>
	/// This type is intended only for use by generated code. The Type Map is required to map
	/// the Java components from the application back to their .NET counterparts defined
	/// within the application.
	/// </remarks>
	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			// Both arrays are empty, so this assembly registers no package type mappings.
			TypeManager.RegisterPackages (
					new string[]{
					},
					new global::System.Converter<string, Type> [] {
					}
			);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			string type = TypeManager.LookupTypeMapping (mappings, javaType);
			// A null mapping means the Java type is unknown here; callers get null rather than an
			// exception.
			if (type == null) return null;
			return Type.GetType (type);
		}
	}
}

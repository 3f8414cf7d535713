using System;
using Android.Runtime;

namespace Java.Interop {

	// This class generates the type registrations for the external(s).
	// Tools like Xamarin Studio Cider can leverage these generated type registration to enable Java-based code editing
	// support for these libraries.
	// DO NOT CHANGE THIS FILE AS YOUR MODIFICATIONS WILL GET LOST AS THIS FILE IS RE-GENERATED AT EVERY APPLICATION BUILD.

	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			// Maps this Java package prefix to a resolver, so the runtime can find managed types
			// for classes in it.
			global::Android.Runtime.TypeManager.RegisterPackages (
					new [] { "com/microsoft/telemetry/extensions" },
					new [] { lookup_com_microsoft_telemetry_extensions_package }
			);
		}


		static string[] package_com_microsoft_telemetry_extensions_mappings;

		static Type lookup_com_microsoft_telemetry_extensions_package (string klass)
		{
			// The mapping table is built lazily on the first lookup.
			if (package_com_microsoft_telemetry_extensions_mappings == null) {
				package_com_microsoft_telemetry_extensions_mappings = new [] {
					"com/microsoft/telemetry/extensions/os:Com.Microsoft.Telemetry.Extensions.Os"
				};
			}
			return Lookup (package_com_microsoft_telemetry_extensions_mappings, klass);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			// Entries take the form "javaName:ManagedName". A class that isn't listed yields null,
			// and so does its lookup.
			var t = TypeManager.LookupTypeMapping (mappings, javaType);
			if (t == null)
				return null;
			return Type.GetType (t);
		}
	}
}

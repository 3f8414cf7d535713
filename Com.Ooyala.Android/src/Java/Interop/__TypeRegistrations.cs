/*
 * Maps Java class names in two packages to managed types, so the runtime can find the managed type
 * for a Java object. RegisterPackages gives the runtime two package prefixes, each paired with its
 * own lookup function. Each function builds its mapping table on its first call and then hands off
 * to Lookup.
 */
using System;

namespace Java.Interop {

	internal class __TypeRegistrations {

		static string[] package_com_ooyala_android_mappings;
		static string[] package_com_ooyala_android_item_mappings;

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (new string[]{"com/ooyala/android", "com/ooyala/android/item"}, new Converter <string, Type> [] {lookup_com_ooyala_android_package, lookup_com_ooyala_android_item_package});
		}

		/// <summary>
		/// Returns null when the Java name has no entry, or when Type.GetType cannot resolve the
		/// managed name found for it.
		/// </summary>
		static global::System.Type Lookup (string[] mappings, string javaType)
		{
			var t = global::Java.Interop.TypeManager.LookupTypeMapping (mappings, javaType);
			if (t == null)
				return null;
			return global::System.Type.GetType (t);
		}

		static global::System.Type lookup_com_ooyala_android_package (string klass)
		{
			if (package_com_ooyala_android_mappings == null)
				package_com_ooyala_android_mappings = new string[]{"com/ooyala/android/AdPluginManagerInterface$AdMode:Com.Ooyala.Android.AdPluginManagerInterfaceAdMode"};

			return Lookup (package_com_ooyala_android_mappings, klass);
		}

		static global::System.Type lookup_com_ooyala_android_item_package (string klass)
		{
			if (package_com_ooyala_android_item_mappings == null)
				package_com_ooyala_android_item_mappings = new string[]{"com/ooyala/android/item/JSONUpdatableItem$ReturnState:Com.Ooyala.Android.Item.JSONUpdatableItemReturnState"};

			return Lookup (package_com_ooyala_android_item_mappings, klass);
		}
	}
}

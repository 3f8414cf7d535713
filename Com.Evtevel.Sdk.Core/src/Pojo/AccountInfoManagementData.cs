/*
 * Declares the static storage that a JNI binding keeps for a managed class bound to a Java class
 * in the com.evtevel.sdk.core.pojo package, with a Delegate slot (cb_ prefix) and an IntPtr handle
 * slot (id_ prefix) for each Java getter and setter of a settings record. The fields are static,
 * so every instance and thread shares one copy. Being private, they are reachable from any other
 * part of this partial class. The setter names carry the Java parameter type in mangled descriptor
 * form, which splits the settings into String values and boxed Boolean flags. Nothing here assigns
 * a field, so each one starts at C#'s default of null or IntPtr.Zero.
 */
using System;

using Android.Runtime;

namespace Com.Evtevel.Sdk.Core.Pojo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.core.pojo']/class[@name='AccountInfoManagementData']"
	[global::Android.Runtime.Register ("com/evtevel/sdk/core/pojo/AccountInfoManagementData", DoNotGenerateAcw=true)]
	public partial class AccountInfoManagementData : global::Java.Lang.Object {
		/// <summary>
		/// Marked new because Java.Lang.Object already declares a member with this name, so this
		/// class keeps its own slot for its Java class handle instead of sharing the base class's
		/// slot.
		/// </summary>
		internal static new IntPtr java_class_handle;

		/// <summary>
		/// Handle slot for the Java constructor, which has no matching cb_ delegate field, unlike
		/// the property members below.
		/// </summary>
		static IntPtr id_ctor;

		/// <summary>
		/// Getter slots carry no type suffix because the Java getter takes no arguments, and the
		/// return type is not encoded in the name.
		/// </summary>
		static Delegate cb_getAdcolonyKey;
		/// <summary>
		/// The suffix _Ljava_lang_String_ is the JNI descriptor Ljava/lang/String; with the slash
		/// and semicolon turned into underscores, which keeps it a legal C# identifier and marks a
		/// setter taking one java.lang.String.
		/// </summary>
		static Delegate cb_setAdcolonyKey_Ljava_lang_String_;
		/// <summary>
		/// The id_ fields are IntPtr because JNI method identifiers are opaque native pointers, and
		/// IntPtr.Zero is their unset value.
		/// </summary>
		static IntPtr id_getAdcolonyKey;
		static IntPtr id_setAdcolonyKey_Ljava_lang_String_;
		static Delegate cb_getAdcolonyon;
		/// <summary>
		/// Boolean here is the boxed java.lang.Boolean, not the primitive descriptor Z, so the Java
		/// flag can also hold null besides true and false, and any conversion to a C# bool has to
		/// decide what null becomes.
		/// </summary>
		static Delegate cb_setAdcolonyon_Ljava_lang_Boolean_;
		static IntPtr id_getAdcolonyon;
		static IntPtr id_setAdcolonyon_Ljava_lang_Boolean_;
		/// <summary>
		/// Despite the "num" in its name, this value goes through a String setter, so on the Java
		/// side it is text and not a number.
		/// </summary>
		static Delegate cb_getAndroidgoogleprojectnum;
		static Delegate cb_setAndroidgoogleprojectnum_Ljava_lang_String_;
		static IntPtr id_getAndroidgoogleprojectnum;
		static IntPtr id_setAndroidgoogleprojectnum_Ljava_lang_String_;
		static Delegate cb_getComscoreCustomerId;
		static Delegate cb_setComscoreCustomerId_Ljava_lang_String_;
		static IntPtr id_getComscoreCustomerId;
		static IntPtr id_setComscoreCustomerId_Ljava_lang_String_;
		/// <summary>
		/// Settings come in groups per service: a String key or name, sometimes a secret, and a
		/// Boolean flag whose name ends in "on". Each member still gets its own four fields, one
		/// delegate and one handle for the getter and the same for the setter.
		/// </summary>
		static Delegate cb_getComscoreSecretKey;
		static Delegate cb_setComscoreSecretKey_Ljava_lang_String_;
		static IntPtr id_getComscoreSecretKey;
		static IntPtr id_setComscoreSecretKey_Ljava_lang_String_;
		static Delegate cb_getComscoreon;
		static Delegate cb_setComscoreon_Ljava_lang_Boolean_;
		static IntPtr id_getComscoreon;
		static IntPtr id_setComscoreon_Ljava_lang_Boolean_;
		static Delegate cb_getCrashreportingserviceKey;
		static Delegate cb_setCrashreportingserviceKey_Ljava_lang_String_;
		static IntPtr id_getCrashreportingserviceKey;
		static IntPtr id_setCrashreportingserviceKey_Ljava_lang_String_;
		static Delegate cb_getCrashreportingserviceName;
		static Delegate cb_setCrashreportingserviceName_Ljava_lang_String_;
		static IntPtr id_getCrashreportingserviceName;
		static IntPtr id_setCrashreportingserviceName_Ljava_lang_String_;
		static Delegate cb_getCrashreportingserviceon;
		static Delegate cb_setCrashreportingserviceon_Ljava_lang_Boolean_;
		static IntPtr id_getCrashreportingserviceon;
		static IntPtr id_setCrashreportingserviceon_Ljava_lang_Boolean_;
		static Delegate cb_getDisqusForumnamenew;
		static Delegate cb_setDisqusForumnamenew_Ljava_lang_String_;
		static IntPtr id_getDisqusForumnamenew;
		static IntPtr id_setDisqusForumnamenew_Ljava_lang_String_;
		static Delegate cb_getDisqusPublickey;
		static Delegate cb_setDisqusPublickey_Ljava_lang_String_;
		static IntPtr id_getDisqusPublickey;
		static IntPtr id_setDisqusPublickey_Ljava_lang_String_;
		static Delegate cb_getDisqusRedirecturl;
		static Delegate cb_setDisqusRedirecturl_Ljava_lang_String_;
		static IntPtr id_getDisqusRedirecturl;
		static IntPtr id_setDisqusRedirecturl_Ljava_lang_String_;
		static Delegate cb_getDisqusSecretkey;
		static Delegate cb_setDisqusSecretkey_Ljava_lang_String_;
		static IntPtr id_getDisqusSecretkey;
		static IntPtr id_setDisqusSecretkey_Ljava_lang_String_;
		static Delegate cb_getDisquson;
		static Delegate cb_setDisquson_Ljava_lang_Boolean_;
		static IntPtr id_getDisquson;
		static IntPtr id_setDisquson_Ljava_lang_Boolean_;
		/// <summary>
		/// Not every Boolean name ends in "on": these two enable switches use the same
		/// boxed-Boolean setter form as the service flags.
		/// </summary>
		static Delegate cb_getEnablebookmarks;
		static Delegate cb_setEnablebookmarks_Ljava_lang_Boolean_;
		static IntPtr id_getEnablebookmarks;
		static IntPtr id_setEnablebookmarks_Ljava_lang_Boolean_;
		static Delegate cb_getEnablegreyoutreadarticles;
		static Delegate cb_setEnablegreyoutreadarticles_Ljava_lang_Boolean_;
		static IntPtr id_getEnablegreyoutreadarticles;
		static IntPtr id_setEnablegreyoutreadarticles_Ljava_lang_Boolean_;
		static Delegate cb_getFacebookCallbackurl;
		static Delegate cb_setFacebookCallbackurl_Ljava_lang_String_;
		static IntPtr id_getFacebookCallbackurl;
		static IntPtr id_setFacebookCallbackurl_Ljava_lang_String_;
		static Delegate cb_getFacebookDisplayname;
		static Delegate cb_setFacebookDisplayname_Ljava_lang_String_;
		static IntPtr id_getFacebookDisplayname;
		static IntPtr id_setFacebookDisplayname_Ljava_lang_String_;
		static Delegate cb_getFacebookKey;
		static Delegate cb_setFacebookKey_Ljava_lang_String_;
		static IntPtr id_getFacebookKey;
		static IntPtr id_setFacebookKey_Ljava_lang_String_;
		static Delegate cb_getFacebookSecretkey;
		static Delegate cb_setFacebookSecretkey_Ljava_lang_String_;
		static IntPtr id_getFacebookSecretkey;
		static IntPtr id_setFacebookSecretkey_Ljava_lang_String_;
		static Delegate cb_getFacebookon;
		static Delegate cb_setFacebookon_Ljava_lang_Boolean_;
		static IntPtr id_getFacebookon;
		static IntPtr id_setFacebookon_Ljava_lang_Boolean_;
		static Delegate cb_getGanaliticson;
		static Delegate cb_setGanaliticson_Ljava_lang_Boolean_;
		static IntPtr id_getGanaliticson;
		static IntPtr id_setGanaliticson_Ljava_lang_Boolean_;
		static Delegate cb_getGoogleanalyticsKey;
		static Delegate cb_setGoogleanalyticsKey_Ljava_lang_String_;
		static IntPtr id_getGoogleanalyticsKey;
		static IntPtr id_setGoogleanalyticsKey_Ljava_lang_String_;
		static Delegate cb_getGoogleanalyticswebKey;
		static Delegate cb_setGoogleanalyticswebKey_Ljava_lang_String_;
		static IntPtr id_getGoogleanalyticswebKey;
		static IntPtr id_setGoogleanalyticswebKey_Ljava_lang_String_;
		static Delegate cb_getGoogleplayurl;
		static Delegate cb_setGoogleplayurl_Ljava_lang_String_;
		static IntPtr id_getGoogleplayurl;
		static IntPtr id_setGoogleplayurl_Ljava_lang_String_;
		/// <summary>
		/// This String value and the Boolean flag just below share a stem and differ only by the
		/// trailing "on", so the setter suffix is the reliable way to tell the two apart when
		/// pairing fields with Java methods.
		/// </summary>
		static Delegate cb_getGroupon;
		static Delegate cb_setGroupon_Ljava_lang_String_;
		static IntPtr id_getGroupon;
		static IntPtr id_setGroupon_Ljava_lang_String_;
		static Delegate cb_getGrouponon;
		static Delegate cb_setGrouponon_Ljava_lang_Boolean_;
		static IntPtr id_getGrouponon;
		static IntPtr id_setGrouponon_Ljava_lang_Boolean_;
		static Delegate cb_getItunesurl;
		static Delegate cb_setItunesurl_Ljava_lang_String_;
		static IntPtr id_getItunesurl;
		static IntPtr id_setItunesurl_Ljava_lang_String_;
		static Delegate cb_getKontagentKey;
		static Delegate cb_setKontagentKey_Ljava_lang_String_;
		static IntPtr id_getKontagentKey;
		static IntPtr id_setKontagentKey_Ljava_lang_String_;
		static Delegate cb_getKontagenton;
		static Delegate cb_setKontagenton_Ljava_lang_Boolean_;
		static IntPtr id_getKontagenton;
		static IntPtr id_setKontagenton_Ljava_lang_Boolean_;
		static Delegate cb_getLivefyreDomain;
		static Delegate cb_setLivefyreDomain_Ljava_lang_String_;
		static IntPtr id_getLivefyreDomain;
		static IntPtr id_setLivefyreDomain_Ljava_lang_String_;
		static Delegate cb_getLivefyreSecretkey;
		static Delegate cb_setLivefyreSecretkey_Ljava_lang_String_;
		static IntPtr id_getLivefyreSecretkey;
		static IntPtr id_setLivefyreSecretkey_Ljava_lang_String_;
		static Delegate cb_getLivefyreon;
		static Delegate cb_setLivefyreon_Ljava_lang_Boolean_;
		static IntPtr id_getLivefyreon;
		static IntPtr id_setLivefyreon_Ljava_lang_Boolean_;
		/// <summary>
		/// Here too the String value carries only the bare stem with no key or name part, and only
		/// the setter suffix separates it from the flag that follows.
		/// </summary>
		static Delegate cb_getLivingsocial;
		static Delegate cb_setLivingsocial_Ljava_lang_String_;
		static IntPtr id_getLivingsocial;
		static IntPtr id_setLivingsocial_Ljava_lang_String_;
		static Delegate cb_getLivingsocialon;
		static Delegate cb_setLivingsocialon_Ljava_lang_Boolean_;
		static IntPtr id_getLivingsocialon;
		static IntPtr id_setLivingsocialon_Ljava_lang_Boolean_;
		static Delegate cb_getLocalyticsKey;
		static Delegate cb_setLocalyticsKey_Ljava_lang_String_;
		static IntPtr id_getLocalyticsKey;
		static IntPtr id_setLocalyticsKey_Ljava_lang_String_;
		static Delegate cb_getLocalyticson;
		static Delegate cb_setLocalyticson_Ljava_lang_Boolean_;
		static IntPtr id_getLocalyticson;
		static IntPtr id_setLocalyticson_Ljava_lang_Boolean_;
		static Delegate cb_getOmnitureon;
		static Delegate cb_setOmnitureon_Ljava_lang_Boolean_;
		static IntPtr id_getOmnitureon;
		static IntPtr id_setOmnitureon_Ljava_lang_Boolean_;
		static Delegate cb_getOoyalaon;
		static Delegate cb_setOoyalaon_Ljava_lang_Boolean_;
		static IntPtr id_getOoyalaon;
		static IntPtr id_setOoyalaon_Ljava_lang_Boolean_;
		static Delegate cb_getOoyalapublishercode;
		static Delegate cb_setOoyalapublishercode_Ljava_lang_String_;
		static IntPtr id_getOoyalapublishercode;
		static IntPtr id_setOoyalapublishercode_Ljava_lang_String_;
		static Delegate cb_getPaywallpluson;
		static Delegate cb_setPaywallpluson_Ljava_lang_Boolean_;
		static IntPtr id_getPaywallpluson;
		static IntPtr id_setPaywallpluson_Ljava_lang_Boolean_;
		/// <summary>
		/// Three parallel String zones follow, one per target named in the suffix (Android, Ios,
		/// Web), each with its own getter/setter slots, so changing one leaves the others
		/// untouched.
		/// </summary>
		static Delegate cb_getPaywallpluszoneAndroid;
		static Delegate cb_setPaywallpluszoneAndroid_Ljava_lang_String_;
		static IntPtr id_getPaywallpluszoneAndroid;
		static IntPtr id_setPaywallpluszoneAndroid_Ljava_lang_String_;
		static Delegate cb_getPaywallpluszoneIos;
		static Delegate cb_setPaywallpluszoneIos_Ljava_lang_String_;
		static IntPtr id_getPaywallpluszoneIos;
		static IntPtr id_setPaywallpluszoneIos_Ljava_lang_String_;
		static Delegate cb_getPaywallpluszoneWeb;
		static Delegate cb_setPaywallpluszoneWeb_Ljava_lang_String_;
		static IntPtr id_getPaywallpluszoneWeb;
		static IntPtr id_setPaywallpluszoneWeb_Ljava_lang_String_;
		/// <summary>
		/// Same per-target pattern as the zones above, but here a Boolean flag sits between the ios
		/// and web values rather than after them.
		/// </summary>
		static Delegate cb_getPersonagraphandroid;
		static Delegate cb_setPersonagraphandroid_Ljava_lang_String_;
		static IntPtr id_getPersonagraphandroid;
		static IntPtr id_setPersonagraphandroid_Ljava_lang_String_;
		static Delegate cb_getPersonagraphios;
		static Delegate cb_setPersonagraphios_Ljava_lang_String_;
		static IntPtr id_getPersonagraphios;
		static IntPtr id_setPersonagraphios_Ljava_lang_String_;
		static Delegate cb_getPersonagraphon;
		static Delegate cb_setPersonagraphon_Ljava_lang_Boolean_;
		static IntPtr id_getPersonagraphon;
		static IntPtr id_setPersonagraphon_Ljava_lang_Boolean_;
		static Delegate cb_getPersonagraphweb;
		static Delegate cb_setPersonagraphweb_Ljava_lang_String_;
		static IntPtr id_getPersonagraphweb;
		static IntPtr id_setPersonagraphweb_Ljava_lang_String_;
		static Delegate cb_getPlacerkey;
		static Delegate cb_setPlacerkey_Ljava_lang_String_;
		static IntPtr id_getPlacerkey;
		static IntPtr id_setPlacerkey_Ljava_lang_String_;
		static Delegate cb_getPlaceron;
		static Delegate cb_setPlaceron_Ljava_lang_Boolean_;
		static IntPtr id_getPlaceron;
		static IntPtr id_setPlaceron_Ljava_lang_Boolean_;
		static Delegate cb_getPushandroidon;
		static Delegate cb_setPushandroidon_Ljava_lang_Boolean_;
		static IntPtr id_getPushandroidon;
		static IntPtr id_setPushandroidon_Ljava_lang_Boolean_;
		/// <summary>
		/// Only getter fields exist for EvtevelAnalyticId and EvtevelAnalyticOff, unlike the
		/// get/set pairs around them, so these two values can be read here but not written.
		/// </summary>
		static Delegate cb_getEvtevelAnalyticId;
		static IntPtr id_getEvtevelAnalyticId;
		/// <summary>
		/// With no setter slot, the mangled name gives no hint of this value's type, unlike the
		/// pairs that carry a String or Boolean suffix.
		/// </summary>
		static Delegate cb_getEvtevelAnalyticOff;
		static IntPtr id_getEvtevelAnalyticOff;
		/// <summary>
		/// Alphabetical order by property name resumes here after the getter-only pair, which sits
		/// out of that order.
		/// </summary>
		static Delegate cb_getTwitterCallbackurl;
		static Delegate cb_setTwitterCallbackurl_Ljava_lang_String_;
		static IntPtr id_getTwitterCallbackurl;
		static IntPtr id_setTwitterCallbackurl_Ljava_lang_String_;
		static Delegate cb_getTwitterKey;
		static Delegate cb_setTwitterKey_Ljava_lang_String_;
		static IntPtr id_getTwitterKey;
		static IntPtr id_setTwitterKey_Ljava_lang_String_;
		static Delegate cb_getTwitterSecretkey;
		static Delegate cb_setTwitterSecretkey_Ljava_lang_String_;
		static IntPtr id_getTwitterSecretkey;
		static IntPtr id_setTwitterSecretkey_Ljava_lang_String_;
		static Delegate cb_getTwitteron;
		static Delegate cb_setTwitteron_Ljava_lang_Boolean_;
		static IntPtr id_getTwitteron;
		static IntPtr id_setTwitteron_Ljava_lang_Boolean_;
		static Delegate cb_getWebAppSmartBannerOn;
		static Delegate cb_setWebAppSmartBannerOn_Ljava_lang_Boolean_;
		static IntPtr id_getWebAppSmartBannerOn;
		static IntPtr id_setWebAppSmartBannerOn_Ljava_lang_Boolean_;
		static Delegate cb_getXamarininsightskey;
		static Delegate cb_setXamarininsightskey_Ljava_lang_String_;
		static IntPtr id_getXamarininsightskey;
		static IntPtr id_setXamarininsightskey_Ljava_lang_String_;
		static Delegate cb_getXamarininsightson;
		static Delegate cb_setXamarininsightson_Ljava_lang_Boolean_;
		static IntPtr id_getXamarininsightson;
		/// <summary>
		/// This last group closes the class, and every settings member above follows the same
		/// four-field layout except the two getter-only values, which have two fields each.
		/// </summary>
		static IntPtr id_setXamarininsightson_Ljava_lang_Boolean_;
	}
}

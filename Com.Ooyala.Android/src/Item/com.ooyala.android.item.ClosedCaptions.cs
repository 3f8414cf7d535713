/*
 * Wraps a Java closed-captions object so managed code can read its caption maps, manifest URL,
 * languages and individual captions through JNI. Three protected properties read and write Java
 * fields directly by cached field ID. The virtual members call Java methods, choosing a virtual or
 * non-virtual call depending on whether the instance is exactly ClosedCaptions or a managed
 * subclass. Paired n_ functions and handler getters let Java invoke managed overrides of the
 * getters, ClosedCaptionsForLanguage, FetchClosedCaptionsInfo and GetCaption, converting strings,
 * lists, sets and objects at the boundary. Each Java string created for an argument is freed in a
 * finally block.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.OS;
using Org.Json;
using Java.Net;
using Org.W3c.Dom;


namespace Com.Ooyala.Android.Item
{
	/// <summary>
	/// <para>A class for holding and maintaining Closed Captions for an Ooyala video asset.</para>
	/// </summary>
	/// <java-name>
	/// com/ooyala/android/item/ClosedCaptions
	/// </java-name>
	[global::Android.Runtime.Register ("com/ooyala/android/item/ClosedCaptions", DoNotGenerateAcw=true)]
	public partial class ClosedCaptions : global::Java.Lang.Object, IJSONUpdatableItem {
		/// <summary>
		/// Field ID cache shared by all instances, since they share one Java class; zero means not
		/// yet resolved.
		/// </summary>
		static IntPtr _captions_jfieldId;

		/// <summary>
		/// <para>Contains a list for each defined language of the default captions (closed captions format).</para>
		/// </summary>
		/// <java-name>
		/// _captions
		/// </java-name>
		[Register ("_captions")]
		protected global::System.Collections.IDictionary Captions {
			get {
				if (_captions_jfieldId == IntPtr.Zero)
					_captions_jfieldId = JNIEnv.GetFieldID (class_ref, "_captions", "Ljava/util/Map;");
				// Reads the current Java map on each get; TransferLocalRef gives the returned
				// dictionary wrapper ownership of the local reference.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, _captions_jfieldId);
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			} 
			set {
				if (_captions_jfieldId == IntPtr.Zero)
					_captions_jfieldId = JNIEnv.GetFieldID (class_ref, "_captions", "Ljava/util/Map;");
				// Converts the managed dictionary into a local Java map reference, which must be
				// freed after the store.
				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, _captions_jfieldId, native_value);
				} finally {
				// Runs even if SetField throws, so the local reference never outlives this call;
				// the Java field holds its own reference to the map.
				JNIEnv.DeleteLocalRef (native_value);
				}
			} 
		}
		static IntPtr _styles_jfieldId;

		/// <java-name>
		/// _styles
		/// </java-name>
		[Register ("_styles")]
		protected global::System.Collections.IDictionary Styles {
			get {
				if (_styles_jfieldId == IntPtr.Zero)
					_styles_jfieldId = JNIEnv.GetFieldID (class_ref, "_styles", "Ljava/util/Map;");
				// Same read pattern as Captions, applied to the _styles map field.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, _styles_jfieldId);
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			} 
			set {
				if (_styles_jfieldId == IntPtr.Zero)
					_styles_jfieldId = JNIEnv.GetFieldID (class_ref, "_styles", "Ljava/util/Map;");
				// Same store-then-free sequence as the Captions setter.
				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, _styles_jfieldId, native_value);
				} finally {
				JNIEnv.DeleteLocalRef (native_value);
				}
			} 
		}
		/// <summary>
		/// Field ID cache for the Java URL field.
		/// </summary>
		static IntPtr _url_jfieldId;

		/// <summary>
		/// <para>Contains the URL of the closed captions manifest.</para>
		/// </summary>
		/// <java-name>
		/// _url
		/// </java-name>
		[Register ("_url")]
		protected global::Java.Net.URL Url {
			get {
				if (_url_jfieldId == IntPtr.Zero)
					_url_jfieldId = JNIEnv.GetFieldID (class_ref, "_url", "Ljava/net/URL;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, _url_jfieldId);
				// Wraps the URL object read from the field, taking over its local reference.
				return global::Java.Lang.Object.GetObject<global::Java.Net.URL> (__ret, JniHandleOwnership.TransferLocalRef);
			} 
			set {
				if (_url_jfieldId == IntPtr.Zero)
					_url_jfieldId = JNIEnv.GetFieldID (class_ref, "_url", "Ljava/net/URL;");
				// Makes a fresh local reference from the managed URL wrapper, released in the
				// finally below.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, _url_jfieldId, native_value);
				} finally {
				JNIEnv.DeleteLocalRef (native_value);
				}
			} 
		}

		/// <summary>
		/// Used when wrapping an existing Java object; transfer says whether this wrapper takes
		/// over the given reference.
		/// </summary>
		protected ClosedCaptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal static IntPtr java_class_handle;
		/// <summary>
		/// FindClass fills java_class_handle on first use, and later reads return the stored
		/// handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ooyala/android/item/ClosedCaptions", ref java_class_handle);
			} 
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the boundary between this binding and managed
		/// subclasses. Virtual members compare GetType() against ThresholdType to pick the call
		/// style.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; } 
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ClosedCaptions); } 
		}

		IntPtr id_getDefaultLanguage;
		static Delegate cb_getDefaultLanguage;
#pragma warning disable 0169
		static Delegate GetGetDefaultLanguageHandler ()
		{
			// Creates the delegate for the connector named in the getter's Register attribute
			// once, then reuses it.
			if (cb_getDefaultLanguage == null)
				cb_getDefaultLanguage = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr>) n_GetDefaultLanguage);
			return cb_getDefaultLanguage;
		}

		static IntPtr n_GetDefaultLanguage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.Item.ClosedCaptions __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Item.ClosedCaptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Serves Java calls routed to a managed override. The override's string is returned to
			// Java as a new local string reference.
			return JNIEnv.NewString (__this.DefaultLanguage);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Gets the default language set for an asset.</para>
		/// </summary>
		/// <returns>
		/// <para>The default language.</para>
		/// </returns>
		/// <java-name>
		/// getDefaultLanguage
		/// </java-name>
		public virtual unsafe string DefaultLanguage {
			[Register ("getDefaultLanguage", "()Ljava/lang/String;", "GetGetDefaultLanguageHandler")]
			get {
				if (id_getDefaultLanguage == IntPtr.Zero)
					id_getDefaultLanguage = JNIEnv.GetMethodID (class_ref, "getDefaultLanguage", "()Ljava/lang/String;");
				try {

					// For an exact ClosedCaptions a plain virtual call is enough. For a managed
					// subclass a virtual call could dispatch back into the override through
					// n_GetDefaultLanguage and recurse, so the non-virtual call pins the Java
					// implementation on ThresholdClass. That branch looks up its method ID on
					// every call instead of using the cache.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDefaultLanguage), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefaultLanguage", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			} 
		}

		IntPtr id_getLanguages;
		static Delegate cb_getLanguages;
#pragma warning disable 0169
		static Delegate GetGetLanguagesHandler ()
		{
			if (cb_getLanguages == null)
				cb_getLanguages = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr>) n_GetLanguages);
			return cb_getLanguages;
		}

		static IntPtr n_GetLanguages (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.Item.ClosedCaptions __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Item.ClosedCaptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed collection into a Java Set handle for the Java caller.
			return global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (__this.Languages);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Gets languages associated with an asset's closed captions.</para>
		/// </summary>
		/// <returns>
		/// <para>A set of strings for all the available languages for the asset.</para>
		/// </returns>
		/// <java-name>
		/// getLanguages
		/// </java-name>
		public virtual unsafe global::System.Collections.Generic.ICollection<string> Languages {
			[Register ("getLanguages", "()Ljava/util/Set;", "GetGetLanguagesHandler")]
			get {
				if (id_getLanguages == IntPtr.Zero)
					id_getLanguages = JNIEnv.GetMethodID (class_ref, "getLanguages", "()Ljava/util/Set;");
				try {

					// Same dispatch choice as DefaultLanguage; the Java Set result is wrapped as a
					// collection of strings.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaSet<string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getLanguages), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaSet<string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLanguages", "()Ljava/util/Set;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			} 
		}

		IntPtr id_getURL;
		static Delegate cb_getURL;
#pragma warning disable 0169
		static Delegate GetGetURLHandler ()
		{
			if (cb_getURL == null)
				cb_getURL = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr>) n_GetURL);
			return cb_getURL;
		}

		static IntPtr n_GetURL (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.Item.ClosedCaptions __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Item.ClosedCaptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the override's URL object.
			return JNIEnv.ToLocalJniHandle (__this.URL);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Gets the URL of the closed captions manifest</para>
		/// </summary>
		/// <returns>
		/// <para>The URL object.</para>
		/// </returns>
		/// <java-name>
		/// getURL
		/// </java-name>
		public virtual unsafe global::Java.Net.URL URL {
			[Register ("getURL", "()Ljava/net/URL;", "GetGetURLHandler")]
			get {
				if (id_getURL == IntPtr.Zero)
					id_getURL = JNIEnv.GetMethodID (class_ref, "getURL", "()Ljava/net/URL;");
				try {

					// Same dispatch choice; the URL wrapper takes ownership of the returned local
					// reference.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Net.URL> (JNIEnv.CallObjectMethod  (Handle, id_getURL), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Net.URL> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getURL", "()Ljava/net/URL;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			} 
		}

		IntPtr id_closedCaptionsForLanguage_Ljava_lang_String_;
		static Delegate cb_closedCaptionsForLanguage_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetClosedCaptionsForLanguage_Ljava_lang_String_Handler ()
		{
			if (cb_closedCaptionsForLanguage_Ljava_lang_String_ == null)
				cb_closedCaptionsForLanguage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ClosedCaptionsForLanguage_Ljava_lang_String_);
			return cb_closedCaptionsForLanguage_Ljava_lang_String_;
		}

		static IntPtr n_ClosedCaptionsForLanguage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Ooyala.Android.Item.ClosedCaptions __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Item.ClosedCaptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the Java string argument into a managed string with DoNotTransfer, so the
			// caller's reference stays intact.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Hands the override's Caption list back as a local Java List reference.
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Ooyala.Android.Item.Caption>.ToLocalJniHandle (__this.ClosedCaptionsForLanguage (p0));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_fetchClosedCaptionsInfo;
		static Delegate cb_fetchClosedCaptionsInfo;
#pragma warning disable 0169
		static Delegate GetFetchClosedCaptionsInfoHandler ()
		{
			if (cb_fetchClosedCaptionsInfo == null)
				cb_fetchClosedCaptionsInfo = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, bool>) n_FetchClosedCaptionsInfo);
			return cb_fetchClosedCaptionsInfo;
		}

		static bool n_FetchClosedCaptionsInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.Item.ClosedCaptions __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Item.ClosedCaptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards Java's call to the managed FetchClosedCaptionsInfo and returns its boolean
			// unchanged.
			return __this.FetchClosedCaptionsInfo ();
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Fetches the closed captions information for the asset.</para>
		/// </summary>
		/// <returns>
		/// <para>true if the captions have been available for that asset and are loaded, false otherwise</para>
		/// </returns>
		/// <java-name>
		/// fetchClosedCaptionsInfo
		/// </java-name>
		[Register ("fetchClosedCaptionsInfo", "()Z", "GetFetchClosedCaptionsInfoHandler")]
		public virtual unsafe bool FetchClosedCaptionsInfo ()
		{
			if (id_fetchClosedCaptionsInfo == IntPtr.Zero)
				id_fetchClosedCaptionsInfo = JNIEnv.GetMethodID (class_ref, "fetchClosedCaptionsInfo", "()Z");
			try {

				// Signature ()Z: no arguments, boolean result; the same virtual versus non-virtual
				// choice as the getters applies.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_fetchClosedCaptionsInfo);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "fetchClosedCaptionsInfo", "()Z"));
			} finally {
			}
		}

		IntPtr id_getCaption_Ljava_lang_String_D;
		static Delegate cb_getCaption_Ljava_lang_String_D;
#pragma warning disable 0169
		static Delegate GetGetCaption_Ljava_lang_String_DHandler ()
		{
			if (cb_getCaption_Ljava_lang_String_D == null)
				cb_getCaption_Ljava_lang_String_D = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr, double, IntPtr>) n_GetCaption_Ljava_lang_String_D);
			return cb_getCaption_Ljava_lang_String_D;
		}

		static IntPtr n_GetCaption_Ljava_lang_String_D (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1)
		{
			global::Com.Ooyala.Android.Item.ClosedCaptions __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Item.ClosedCaptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The double arrives as a plain value. The string is read into managed form without
			// taking the caller's reference, and the resulting Caption is returned as a local
			// reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetCaption (p0, p1));
			return __ret;
		}
#pragma warning restore 0169


		[Register ("closedCaptionsForLanguage", "(Ljava/lang/String;)Ljava/util/List;", "GetClosedCaptionsForLanguage_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Ooyala.Android.Item.Caption> ClosedCaptionsForLanguage (string p0)
		{
			if (id_closedCaptionsForLanguage_Ljava_lang_String_ == IntPtr.Zero)
				id_closedCaptionsForLanguage_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "closedCaptionsForLanguage", "(Ljava/lang/String;)Ljava/util/List;");
			// A new local Java string is made for the argument; the finally below deletes it on
			// normal return and on exception.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One JValue slot matches the single String parameter in the signature.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The result list wrapper owns its local reference; dispatch follows the
				// ThresholdType check.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaList<global::Com.Ooyala.Android.Item.Caption>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_closedCaptionsForLanguage_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaList<global::Com.Ooyala.Android.Item.Caption>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "closedCaptionsForLanguage", "(Ljava/lang/String;)Ljava/util/List;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("getCaption", "(Ljava/lang/String;D)Lcom/ooyala/android/item/Caption;", "GetGetCaption_Ljava_lang_String_DHandler")]
		public virtual unsafe global::Com.Ooyala.Android.Item.Caption GetCaption (string p0, double p1)
		{
			if (id_getCaption_Ljava_lang_String_D == IntPtr.Zero)
				id_getCaption_Ljava_lang_String_D = JNIEnv.GetMethodID (class_ref, "getCaption", "(Ljava/lang/String;D)Lcom/ooyala/android/item/Caption;");
			// Same string-argument lifetime as ClosedCaptionsForLanguage: created here, deleted in
			// finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Two slots hold index 0 the string handle and index 1 the double, in the order
				// the signature (Ljava/lang/String;D) declares. Swapping them would pass
				// mismatched types to Java.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				// The Caption wrapper takes ownership of the returned local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Item.Caption> (JNIEnv.CallObjectMethod  (Handle, id_getCaption_Ljava_lang_String_D, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Item.Caption> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCaption", "(Ljava/lang/String;D)Lcom/ooyala/android/item/Caption;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}


		/// <summary>
		/// A static method ID cache here, unlike the per-instance fields above; this holds because
		/// class_ref is static and the same for every instance.
		/// </summary>
		static IntPtr id_update_Lorg_json_JSONObject_;
		/// <summary>
		/// The empty connector string names no handler getter, unlike the other virtual members
		/// here.
		/// </summary>
		[Register ("update", "(Lorg/json/JSONObject;)Lcom/ooyala/android/item/JSONUpdatableItem$ReturnState;", "")]
		public virtual unsafe global::Com.Ooyala.Android.Item.JSONUpdatableItemReturnState Update (global::Org.Json.JSONObject p0)
		{
			if (id_update_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_update_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "update", "(Lorg/json/JSONObject;)Lcom/ooyala/android/item/JSONUpdatableItem$ReturnState;");
			try {
				JValue* __args = stackalloc JValue [1];
				// The JSONObject is passed by its existing handle, so no local reference is
				// created here and nothing needs freeing in finally.
				__args [0] = new JValue (p0);
				// Dispatch works as elsewhere; the returned ReturnState object's local reference
				// goes to its wrapper.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Item.JSONUpdatableItemReturnState> (JNIEnv.CallObjectMethod  (Handle, id_update_Lorg_json_JSONObject_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Item.JSONUpdatableItemReturnState> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "update", "(Lorg/json/JSONObject;)Lcom/ooyala/android/item/JSONUpdatableItem$ReturnState;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}

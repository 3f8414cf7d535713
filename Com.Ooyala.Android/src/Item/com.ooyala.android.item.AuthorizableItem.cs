/*
 * Exposes a Java authorization API to managed code through JNI. A constants class mirrors Java
 * integer auth codes, and AuthorizableItem reads a static Java string array of descriptions.
 * IAuthorizableItemInvoker wraps a Java object handle: each property or method call looks up its
 * JNI method ID once per instance, then invokes the Java method on that handle. The n_ functions
 * run the other way: given a Java object pointer, they find its managed wrapper, forward to the
 * managed member and convert the result back into a JNI value. A handle must pass the instance-of
 * check in Validate before any call can happen.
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
	/// Integer auth codes held as compile-time constants, so reading them needs no JNI call. Each
	/// Register attribute ties a constant to the Java field of the same name.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/ooyala/android/item/AuthorizableItem$AuthCode")]
	public abstract class AuthorizableItemAuthCode {
		[Register ("AFTER_FLIGHT_TIME")]
		public const int AfterFlightTime = 5;
		[Register ("AUTHORIZED")]
		public const int Authorized = 0;
		[Register ("BAD_EMBED_CODE")]
		public const int BadEmbedCode = 7;
		[Register ("BEFORE_FLIGHT_TIME")]
		public const int BeforeFlightTime = 4;
		[Register ("INVALID_SIGNATURE")]
		public const int InvalidSignature = 8;
		[Register ("INVALID_TOKEN")]
		public const int InvalidToken = 14;
		/// <summary>
		/// MinAuthCode to MaxAuthCode spans 0 to 23, so NotRequested (-1) and Unknown (-2) fall
		/// below it. A bounds check such as Min &lt;= code &lt;= Max rejects both.
		/// </summary>
		[Register ("MAX_AUTH_CODE")]
		public const int MaxAuthCode = 23;
		[Register ("MIN_AUTH_CODE")]
		public const int MinAuthCode = 0;
		[Register ("MISSING_ACCOUNT_ID")]
		public const int MissingAccountId = 19;
		[Register ("MISSING_PARAMS")]
		public const int MissingParams = 9;
		[Register ("MISSING_PCODE")]
		public const int MissingPcode = 12;
		[Register ("MISSING_RULE_SET")]
		public const int MissingRuleSet = 10;
		[Register ("NON_ENTITLED_DEVICE")]
		public const int NonEntitledDevice = 21;
		[Register ("NON_REGISTERED_DEVICE")]
		public const int NonRegisteredDevice = 22;
		[Register ("NO_ENTITLEMENTS_FOUND")]
		public const int NoEntitlementsFound = 20;
		[Register ("NOT_REQUESTED")]
		public const int NotRequested = -1;
		[Register ("OUTSIDE_RECURRING_FLIGHT_TIMES")]
		public const int OutsideRecurringFlightTimes = 6;
		[Register ("PROVIDER_DELETED")]
		public const int ProviderDeleted = 17;
		[Register ("TOKEN_EXPIRED")]
		public const int TokenExpired = 15;
		[Register ("TOO_MANY_ACTIVE_STREAMS")]
		public const int TooManyActiveStreams = 18;
		[Register ("UNAUTHORIZED")]
		public const int Unauthorized = 11;
		[Register ("UNAUTHORIZED_DEVICE")]
		public const int UnauthorizedDevice = 13;
		[Register ("UNAUTHORIZED_DOMAIN")]
		public const int UnauthorizedDomain = 2;
		[Register ("UNAUTHORIZED_LOCATION")]
		public const int UnauthorizedLocation = 3;
		[Register ("UNAUTHORIZED_MULTI_SYND_GROUP")]
		public const int UnauthorizedMultiSyndGroup = 16;
		[Register ("UNAUTHORIZED_PARENT")]
		public const int UnauthorizedParent = 1;
		[Register ("UNKNOWN")]
		public const int Unknown = -2;

		/// <summary>
		/// Internal, and on an abstract class, so this type is never instantiated and code outside
		/// this assembly cannot derive from it; it only holds the constants.
		/// </summary>
		internal AuthorizableItemAuthCode ()
		{
		}
	}

	/// <summary>
	/// <para>[Obsolete("Use the 'AuthorizableItemAuthCode' type. This type will be removed in a future release.")]</para>
	/// </summary>
	[Obsolete ("Use the 'AuthorizableItemAuthCode' type. This type will be removed in a future release.")]
	public abstract class AuthorizableItemAuthCodeConsts : AuthorizableItemAuthCode {
		/// <summary>
		/// Private, so no type can derive from this one; it only exposes the inherited constants
		/// under this name.
		/// </summary>
		private AuthorizableItemAuthCodeConsts ()
		{
		}
	}

	/// <summary>
	/// <para>This interface maps to the functions that are associated with "just-in-time" authorization. In "just-in-time" authorization, we authorize an item only as it is played. However, we can also authorize items in bulk (playlists). If an item can be "just-in-time" authorized, its ooyala-api JSON response will contain an "authorized" key along with a few other keys.</para>
	/// </summary>
	/// <java-name>
	/// com/ooyala/android/item/AuthorizableItem
	/// </java-name>
	[global::Android.Runtime.Register ("com/ooyala/android/item/AuthorizableItem")]
	public abstract class AuthorizableItem {
		internal AuthorizableItem ()
		{
		}

		/// <summary>
		/// Resolved once when the type is initialized and shared by every read of
		/// AuthCodeDescription.
		/// </summary>
		static IntPtr class_ref = JNIEnv.FindClass ("com/ooyala/android/item/AuthorizableItem");

		/// <summary>
		/// Cached JNI field ID; zero means it has not been looked up yet.
		/// </summary>
		static IntPtr authCodeDescription_jfieldId;

		/// <summary>
		/// <para>A user-facing AuthCode descriptions</para>
		/// </summary>
		/// <java-name>
		/// authCodeDescription
		/// </java-name>
		[Register ("authCodeDescription")]
		public static IList<string> AuthCodeDescription {
			get {
				// The first read resolves the static field ID of the Java String[] field, and
				// later reads reuse it.
				if (authCodeDescription_jfieldId == IntPtr.Zero)
					authCodeDescription_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "authCodeDescription", "[Ljava/lang/String;");
				// Reads the Java array on every get, so a change on the Java side shows up on the
				// next read. TransferLocalRef hands the local reference to the returned wrapper,
				// which then owns releasing it.
				return global::Android.Runtime.JavaArray<global::System.String>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, authCodeDescription_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
	}


	/// <summary>
	/// <para>[Obsolete("Use the 'AuthorizableItem' type. This type will be removed in a future release.")]</para>
	/// </summary>
	[Obsolete ("Use the 'AuthorizableItem' type. This type will be removed in a future release.")]
	public abstract class AuthorizableItemConsts : AuthorizableItem {
		/// <summary>
		/// Private constructor blocks subclassing, leaving the type usable only for inherited
		/// static members.
		/// </summary>
		private AuthorizableItemConsts ()
		{
		}
	}

	[global::Android.Runtime.Register ("com/ooyala/android/item/AuthorizableItem", DoNotGenerateAcw=true)]
	internal partial class IAuthorizableItemInvoker : Java.Lang.Object, IAuthorizableItem {

		/// <summary>
		/// Global reference to the wrapped object's runtime class, owned by this instance and
		/// released in Dispose. All method IDs below are resolved against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Validate runs inside the base call, so a handle of the wrong Java type throws before the
		/// base class takes ownership of it.
		/// </summary>
		public IAuthorizableItemInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr c = JNIEnv.GetObjectClass (Handle);
			// The local reference from GetObjectClass is valid only for the current JNI frame, so
			// it is promoted to a global one and the local copy is freed at once.
			class_ref = JNIEnv.NewGlobalRef (c);
			JNIEnv.DeleteLocalRef (c);
		}


		/// <java-name>
		/// com/ooyala/android/item/AuthorizableItem
		/// </java-name>
		public static Com.Ooyala.Android.Item.IAuthorizableItem GetObject (System.IntPtr handle, JniHandleOwnership transfer)
		{
			return GetObject <Com.Ooyala.Android.Item.IAuthorizableItem> (handle, transfer);
		}

		static IntPtr  Validate (IntPtr handle)
		{
			// Checks against the static java_class_ref. On a mismatch the message names both the
			// actual Java class and the expected one.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.ooyala.android.item.AuthorizableItem"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Frees the class reference before the base dispose and zeroes the field, so a second
			// Dispose does not delete it twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Returns the object's own class rather than java_class_ref, so lookups target the
		/// concrete Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; } 
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IAuthorizableItemInvoker); }
		}

		/// <summary>
		/// Used only by Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/ooyala/android/item/AuthorizableItem");


		/// <summary>
		/// Per-instance method ID cache, needed because class_ref can differ from one instance to
		/// the next.
		/// </summary>
		IntPtr id_getAuthCode;
		static Delegate cb_getAuthCode;
#pragma warning disable 0169
		/// <summary>
		/// Builds the marshalling delegate on the first request and returns the same cached
		/// delegate afterwards.
		/// </summary>
		static Delegate GetGetAuthCodeHandler ()
		{
			if (cb_getAuthCode == null)
				cb_getAuthCode = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, int>) n_GetAuthCode);
			return cb_getAuthCode;
		}

		static int n_GetAuthCode (IntPtr jnienv, IntPtr native__this)
		{
			// Entry point from Java. DoNotTransfer leaves the caller's reference untouched, and
			// the managed AuthCode is returned as a JNI int.
			global::Com.Ooyala.Android.Item.IAuthorizableItem __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Item.IAuthorizableItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AuthCode;
		}
#pragma warning restore 0169

		public int AuthCode {
			get {
				// Lazily resolves getAuthCode with signature ()I, meaning no arguments and an int
				// result.
				if (id_getAuthCode == IntPtr.Zero)
					id_getAuthCode = JNIEnv.GetMethodID (class_ref, "getAuthCode", "()I");
				return JNIEnv.CallIntMethod  (Handle, id_getAuthCode);
			}
		}
		IntPtr id_isAuthorized;
		static Delegate cb_isAuthorized;
#pragma warning disable 0169
		static Delegate GetIsAuthorizedHandler ()
		{
			if (cb_isAuthorized == null)
				cb_isAuthorized = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, bool>) n_IsAuthorized);
			return cb_isAuthorized;
		}

		static bool n_IsAuthorized (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.Item.IAuthorizableItem __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Item.IAuthorizableItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAuthorized;
		}
#pragma warning restore 0169

		public bool IsAuthorized {
			get {
				// Signature ()Z: no arguments, boolean result.
				if (id_isAuthorized == IntPtr.Zero)
					id_isAuthorized = JNIEnv.GetMethodID (class_ref, "isAuthorized", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_isAuthorized);
			}
		}
		IntPtr id_isHeartbeatRequired;
		static Delegate cb_isHeartbeatRequired;
#pragma warning disable 0169
		static Delegate GetIsHeartbeatRequiredHandler ()
		{
			if (cb_isHeartbeatRequired == null)
				cb_isHeartbeatRequired = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, bool>) n_IsHeartbeatRequired);
			return cb_isHeartbeatRequired;
		}

		static bool n_IsHeartbeatRequired (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.Item.IAuthorizableItem __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Item.IAuthorizableItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsHeartbeatRequired;
		}
#pragma warning restore 0169

		public bool IsHeartbeatRequired {
			get {
				if (id_isHeartbeatRequired == IntPtr.Zero)
					id_isHeartbeatRequired = JNIEnv.GetMethodID (class_ref, "isHeartbeatRequired", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_isHeartbeatRequired);
			}
		}

		IntPtr id_embedCodesToAuthorize;
		static Delegate cb_embedCodesToAuthorize;
#pragma warning disable 0169
		static Delegate GetEmbedCodesToAuthorizeHandler ()
		{
			if (cb_embedCodesToAuthorize == null)
				cb_embedCodesToAuthorize = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr>) n_EmbedCodesToAuthorize);
			return cb_embedCodesToAuthorize;
		}

		static IntPtr n_EmbedCodesToAuthorize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.Item.IAuthorizableItem __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Item.IAuthorizableItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed list into a new local Java list reference for the Java caller.
			return JavaList<string>.ToLocalJniHandle (__this.EmbedCodesToAuthorize ());
		}
#pragma warning restore 0169

		public IList<string> EmbedCodesToAuthorize ()
		{
			// Resolves embedCodesToAuthorize once per instance; its result is a java.util.List.
			if (id_embedCodesToAuthorize == IntPtr.Zero)
				id_embedCodesToAuthorize = JNIEnv.GetMethodID (class_ref, "embedCodesToAuthorize", "()Ljava/util/List;");
			// The returned list wrapper takes over the local reference.
			return global::Android.Runtime.JavaList<global::System.String>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_embedCodesToAuthorize), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_update_Lorg_json_JSONObject_;
		static Delegate cb_update_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetUpdate_Lorg_json_JSONObject_Handler ()
		{
			if (cb_update_Lorg_json_JSONObject_ == null)
				cb_update_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Update_Lorg_json_JSONObject_);
			return cb_update_Lorg_json_JSONObject_;
		}

		static IntPtr n_Update_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Wraps both the object and the JSON argument without taking ownership, calls Update,
			// and turns the returned state object into a local reference for Java.
			global::Com.Ooyala.Android.Item.IAuthorizableItem __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Item.IAuthorizableItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Update (p0));
			return __ret;
		}
#pragma warning restore 0169


		/// <summary>
		/// The empty connector string names no handler getter for this method.
		/// </summary>
		[Register ("update", "(Lorg/json/JSONObject;)Lcom/ooyala/android/item/JSONUpdatableItem$ReturnState;", "")]
		public unsafe global::Com.Ooyala.Android.Item.JSONUpdatableItemReturnState Update (global::Org.Json.JSONObject p0)
		{
			if (id_update_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_update_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "update", "(Lorg/json/JSONObject;)Lcom/ooyala/android/item/JSONUpdatableItem$ReturnState;");
			try {
				// One JValue slot on the stack carries the single JSONObject argument, matching
				// the signature (Lorg/json/JSONObject;).
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The returned state object arrives as a local reference, which GetObject takes
				// ownership of.
				return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Item.JSONUpdatableItemReturnState> (JNIEnv.CallObjectMethod  (Handle, id_update_Lorg_json_JSONObject_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}

/*
 * Lets C# code read and write seven properties of a Java object through JNI: four as strings and
 * three as boxed Java Boolean objects. It also lets Java call back into C# overrides of those
 * properties. Each managed accessor looks up its Java method ID once, caches it in a static field,
 * and then calls the Java getter or setter on Handle, except that a C# subclass gets a nonvirtual
 * call to the Java implementation. In the other direction, each Get...Handler method named in a
 * Register attribute gives the runtime a cached delegate to an n_ method. That method wraps the
 * Java arguments as managed objects and forwards them to the virtual property, so an override in a
 * C# subclass is what Java ends up running.
 */
using System;
using Android.Runtime;

namespace Com.Evtevel.Sdk.Core.Pojo
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.core.pojo']/class[@name='AccountInfoManagementData']"
	public partial class AccountInfoManagementData : global::Java.Lang.Object {



		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.pojo']/class[@name='AccountInfoManagementData']/method[@name='getTwitterCallbackurl' and count(parameter)=0]"
		public virtual string TwitterCallbackurl {
			// The Register attribute ties this getter to the Java method name and JNI signature.
			// Its third argument names GetGetTwitterCallbackurlHandler, which the runtime calls to
			// get the delegate Java uses when a C# subclass overrides this property.
			[Register ("getTwitterCallbackurl", "()Ljava/lang/String;", "GetGetTwitterCallbackurlHandler")]
			get {
				// The method ID is looked up once and kept in a static field, with IntPtr.Zero
				// meaning not yet resolved, so later reads skip GetMethodID. The lookup goes
				// through class_ref, so the ID names the method on the bound Java class.
				if (id_getTwitterCallbackurl == IntPtr.Zero)
					id_getTwitterCallbackurl = JNIEnv.GetMethodID (class_ref, "getTwitterCallbackurl", "()Ljava/lang/String;");
				try {
					// An exact instance of this type can use a normal virtual Java call with the
					// cached ID. For a C# subclass, the Java method is overridden to call back
					// into C#, so a virtual call from base code would land in the override again;
					// the nonvirtual call on ThresholdClass reaches the Java implementation
					// instead. That branch looks up its ID on every call rather than caching it.
					// TransferLocalRef lets GetString release the returned local reference after
					// copying the text.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getTwitterCallbackurl), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTwitterCallbackurl", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.pojo']/class[@name='AccountInfoManagementData']/method[@name='setTwitterCallbackurl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTwitterCallbackurl", "(Ljava/lang/String;)V", "GetSetTwitterCallbackurl_Ljava_lang_String_Handler")]
			set {
				// The setter caches its own method ID in a separate field from the getter, because
				// the two Java methods differ in name and signature.
				if (id_setTwitterCallbackurl_Ljava_lang_String_ == IntPtr.Zero)
					id_setTwitterCallbackurl_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTwitterCallbackurl", "(Ljava/lang/String;)V");
				// NewString creates a Java string as a local reference owned by this setter. It
				// has to stay alive through the call and is released in the finally block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (native_value);
					// Uses the same dispatch choice as the getter: a virtual call for the exact
					// type and a nonvirtual call against ThresholdClass for a subclass. This keeps
					// a C# override that calls the base setter from looping.
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setTwitterCallbackurl_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTwitterCallbackurl", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Runs even if the Java call throws, so the local reference is not left in the
					// current JNI frame. Without it, repeated sets in a loop would keep adding
					// references until the frame returns.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Called by name through the getter's Register attribute when the runtime registers native
		/// methods for a Java class that stands for a C# subclass. It builds the delegate to
		/// n_GetTwitterCallbackurl once and stores it in cb_getTwitterCallbackurl. Every
		/// registration then gets the same instance, and the static field keeps it referenced.
		/// </summary>
		static Delegate GetGetTwitterCallbackurlHandler ()
		{
			// Only the first request creates the delegate; after that the null check fails and the
			// cached one is returned.
			if (cb_getTwitterCallbackurl == null)
				cb_getTwitterCallbackurl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTwitterCallbackurl);
			return cb_getTwitterCallbackurl;
		}

		/// <summary>
		/// Runs when Java calls getTwitterCallbackurl on an object whose managed peer is a C#
		/// subclass. jnienv and native__this are raw JNI pointers, and the returned IntPtr is a
		/// local reference handed back to Java.
		/// </summary>
		static IntPtr n_GetTwitterCallbackurl (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this belongs to the Java caller, so the
			// wrapper must not delete it. GetObject finds or creates the managed object for that
			// Java reference.
			global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reading through the virtual property means a C# override supplies the value.
			// NewString turns that value into a new Java string for the return.
			return JNIEnv.NewString (__this.TwitterCallbackurl);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate the same way as the getter handler, but its type is Action because
		/// setTwitterCallbackurl returns void.
		/// </summary>
		static Delegate GetSetTwitterCallbackurl_Ljava_lang_String_Handler ()
		{
			if (cb_setTwitterCallbackurl_Ljava_lang_String_ == null)
				cb_setTwitterCallbackurl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTwitterCallbackurl_Ljava_lang_String_);
			return cb_setTwitterCallbackurl_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java-to-C# entry for setTwitterCallbackurl. native_p0 is the Java string argument
		/// and is still owned by the caller.
		/// </summary>
		static void n_SetTwitterCallbackurl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a C# string without taking ownership of native_p0, so
			// the caller's reference stays valid.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigning through the virtual property runs any C# override of the setter.
			__this.TwitterCallbackurl = p0;
		}
#pragma warning restore 0169


		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.pojo']/class[@name='AccountInfoManagementData']/method[@name='getTwitterKey' and count(parameter)=0]"
		public virtual string TwitterKey {
			// Uses the same binding pattern as TwitterCallbackurl: the name and signature for
			// getTwitterKey, plus the handler Java uses to reach a C# override.
			[Register ("getTwitterKey", "()Ljava/lang/String;", "GetGetTwitterKeyHandler")]
			get {
				// Resolved into id_getTwitterKey on the first read and reused afterwards.
				if (id_getTwitterKey == IntPtr.Zero)
					id_getTwitterKey = JNIEnv.GetMethodID (class_ref, "getTwitterKey", "()Ljava/lang/String;");
				try {
					// Makes a virtual call for the exact type and a nonvirtual call on
					// ThresholdClass for a subclass, so base code reaches the Java getter instead
					// of re-entering a C# override.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getTwitterKey), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTwitterKey", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.pojo']/class[@name='AccountInfoManagementData']/method[@name='setTwitterKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTwitterKey", "(Ljava/lang/String;)V", "GetSetTwitterKey_Ljava_lang_String_Handler")]
			set {
				if (id_setTwitterKey_Ljava_lang_String_ == IntPtr.Zero)
					id_setTwitterKey_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTwitterKey", "(Ljava/lang/String;)V");
				// Creates a local Java string for the argument, which is deleted below whatever
				// the call does.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (native_value);
					// A subclass instance takes the nonvirtual path so the Java setTwitterKey
					// itself runs.
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setTwitterKey_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTwitterKey", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Releases the argument string created above, on both normal and exceptional
					// exit.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
#pragma warning disable 0169
		static Delegate GetGetTwitterKeyHandler ()
		{
			// Creates the wrapped delegate on the first request only; later requests return the
			// cached cb_getTwitterKey.
			if (cb_getTwitterKey == null)
				cb_getTwitterKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTwitterKey);
			return cb_getTwitterKey;
		}

		static IntPtr n_GetTwitterKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property, so Java receives the override's value as a new
			// local string reference.
			return JNIEnv.NewString (__this.TwitterKey);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetTwitterKey_Ljava_lang_String_Handler ()
		{
			if (cb_setTwitterKey_Ljava_lang_String_ == null)
				cb_setTwitterKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTwitterKey_Ljava_lang_String_);
			return cb_setTwitterKey_Ljava_lang_String_;
		}

		static void n_SetTwitterKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the caller's Java string without taking ownership before passing it to the
			// property setter.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TwitterKey = p0;
		}
#pragma warning restore 0169


		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.pojo']/class[@name='AccountInfoManagementData']/method[@name='getTwitterSecretkey' and count(parameter)=0]"
		public virtual string TwitterSecretkey {
			// Binding for getTwitterSecretkey. The third argument names
			// GetGetTwitterSecretkeyHandler for calls coming from Java.
			[Register ("getTwitterSecretkey", "()Ljava/lang/String;", "GetGetTwitterSecretkeyHandler")]
			get {
				if (id_getTwitterSecretkey == IntPtr.Zero)
					id_getTwitterSecretkey = JNIEnv.GetMethodID (class_ref, "getTwitterSecretkey", "()Ljava/lang/String;");
				try {
					// Uses the same exact-type versus subclass split as the other getters, and
					// GetString frees the returned local reference.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getTwitterSecretkey), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTwitterSecretkey", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.pojo']/class[@name='AccountInfoManagementData']/method[@name='setTwitterSecretkey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTwitterSecretkey", "(Ljava/lang/String;)V", "GetSetTwitterSecretkey_Ljava_lang_String_Handler")]
			set {
				if (id_setTwitterSecretkey_Ljava_lang_String_ == IntPtr.Zero)
					id_setTwitterSecretkey_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTwitterSecretkey", "(Ljava/lang/String;)V");
				// This setter owns the new local string reference and frees it in the finally
				// block after the call.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (native_value);
					// Subclass instances take the nonvirtual path so the Java setter itself runs
					// and no C# override is re-entered.
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setTwitterSecretkey_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTwitterSecretkey", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
#pragma warning disable 0169
		static Delegate GetGetTwitterSecretkeyHandler ()
		{
			// The delegate is built once and then served from cb_getTwitterSecretkey.
			if (cb_getTwitterSecretkey == null)
				cb_getTwitterSecretkey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTwitterSecretkey);
			return cb_getTwitterSecretkey;
		}

		static IntPtr n_GetTwitterSecretkey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java receives a fresh local string reference holding the value from the virtual
			// property.
			return JNIEnv.NewString (__this.TwitterSecretkey);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetTwitterSecretkey_Ljava_lang_String_Handler ()
		{
			if (cb_setTwitterSecretkey_Ljava_lang_String_ == null)
				cb_setTwitterSecretkey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTwitterSecretkey_Ljava_lang_String_);
			return cb_setTwitterSecretkey_Ljava_lang_String_;
		}

		static void n_SetTwitterSecretkey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The string is copied from the caller's reference, and ownership stays with Java.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TwitterSecretkey = p0;
		}
#pragma warning restore 0169


		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.pojo']/class[@name='AccountInfoManagementData']/method[@name='getTwitteron' and count(parameter)=0]"
		public virtual global::Java.Lang.Boolean Twitteron {
			// The Java signature uses the boxed java/lang/Boolean rather than the primitive Z. The
			// value therefore travels as an object reference and comes back as a Java.Lang.Boolean
			// wrapper, not a C# bool.
			[Register ("getTwitteron", "()Ljava/lang/Boolean;", "GetGetTwitteronHandler")]
			get {
				if (id_getTwitteron == IntPtr.Zero)
					id_getTwitteron = JNIEnv.GetMethodID (class_ref, "getTwitteron", "()Ljava/lang/Boolean;");
				try {
					// GetObject wraps the returned reference in a Java.Lang.Boolean and, with
					// TransferLocalRef, takes over the local reference the call returned.
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallObjectMethod (Handle, id_getTwitteron), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTwitteron", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.pojo']/class[@name='AccountInfoManagementData']/method[@name='setTwitteron' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
			[Register ("setTwitteron", "(Ljava/lang/Boolean;)V", "GetSetTwitteron_Ljava_lang_Boolean_Handler")]
			set {
				if (id_setTwitteron_Ljava_lang_Boolean_ == IntPtr.Zero)
					id_setTwitteron_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setTwitteron", "(Ljava/lang/Boolean;)V");
				// Unlike the string setters, nothing is created before the call. The JValue below
				// is built from the Boolean wrapper's own reference, so the finally block has
				// nothing to release.
				try {
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (value);
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setTwitteron_Ljava_lang_Boolean_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTwitteron", "(Ljava/lang/Boolean;)V"), __args);
				} finally {
				}
			}
		}
#pragma warning disable 0169
		static Delegate GetGetTwitteronHandler ()
		{
			if (cb_getTwitteron == null)
				cb_getTwitteron = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTwitteron);
			return cb_getTwitteron;
		}

		static IntPtr n_GetTwitteron (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle makes a new local reference to the Boolean's Java object, and Java
			// receives it as the return value.
			return JNIEnv.ToLocalJniHandle (__this.Twitteron);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetTwitteron_Ljava_lang_Boolean_Handler ()
		{
			if (cb_setTwitteron_Ljava_lang_Boolean_ == null)
				cb_setTwitteron_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTwitteron_Ljava_lang_Boolean_);
			return cb_setTwitteron_Ljava_lang_Boolean_;
		}

		static void n_SetTwitteron_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the argument as a Java.Lang.Boolean without taking ownership, because the
			// reference belongs to the Java caller.
			global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Twitteron = p0;
		}
#pragma warning restore 0169


		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.pojo']/class[@name='AccountInfoManagementData']/method[@name='getWebAppSmartBannerOn' and count(parameter)=0]"
		public virtual global::Java.Lang.Boolean WebAppSmartBannerOn {
			// Another boxed Boolean property, bound to getWebAppSmartBannerOn with the same
			// object-reference handling as Twitteron.
			[Register ("getWebAppSmartBannerOn", "()Ljava/lang/Boolean;", "GetGetWebAppSmartBannerOnHandler")]
			get {
				if (id_getWebAppSmartBannerOn == IntPtr.Zero)
					id_getWebAppSmartBannerOn = JNIEnv.GetMethodID (class_ref, "getWebAppSmartBannerOn", "()Ljava/lang/Boolean;");
				try {
					// The exact type uses the cached ID, while a subclass takes the nonvirtual
					// path with a fresh lookup on each call.
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallObjectMethod (Handle, id_getWebAppSmartBannerOn), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWebAppSmartBannerOn", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.pojo']/class[@name='AccountInfoManagementData']/method[@name='setWebAppSmartBannerOn' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
			[Register ("setWebAppSmartBannerOn", "(Ljava/lang/Boolean;)V", "GetSetWebAppSmartBannerOn_Ljava_lang_Boolean_Handler")]
			set {
				if (id_setWebAppSmartBannerOn_Ljava_lang_Boolean_ == IntPtr.Zero)
					id_setWebAppSmartBannerOn_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setWebAppSmartBannerOn", "(Ljava/lang/Boolean;)V");
				try {
					JValue[] __args = new JValue [1];
					// Passes the wrapper's reference as is, so this setter creates no local
					// reference of its own.
					__args [0] = new JValue (value);
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setWebAppSmartBannerOn_Ljava_lang_Boolean_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWebAppSmartBannerOn", "(Ljava/lang/Boolean;)V"), __args);
				} finally {
				}
			}
		}
#pragma warning disable 0169
		static Delegate GetGetWebAppSmartBannerOnHandler ()
		{
			// The first call builds and caches the delegate, and later calls reuse it.
			if (cb_getWebAppSmartBannerOn == null)
				cb_getWebAppSmartBannerOn = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWebAppSmartBannerOn);
			return cb_getWebAppSmartBannerOn;
		}

		static IntPtr n_GetWebAppSmartBannerOn (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the value from the virtual property, which may come from an override, to
			// Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.WebAppSmartBannerOn);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetWebAppSmartBannerOn_Ljava_lang_Boolean_Handler ()
		{
			if (cb_setWebAppSmartBannerOn_Ljava_lang_Boolean_ == null)
				cb_setWebAppSmartBannerOn_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetWebAppSmartBannerOn_Ljava_lang_Boolean_);
			return cb_setWebAppSmartBannerOn_Ljava_lang_Boolean_;
		}

		static void n_SetWebAppSmartBannerOn_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The caller's Boolean reference is wrapped without transfer and then assigned through
			// the virtual setter.
			global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.WebAppSmartBannerOn = p0;
		}
#pragma warning restore 0169


		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.pojo']/class[@name='AccountInfoManagementData']/method[@name='getXamarininsightskey' and count(parameter)=0]"
		public virtual string Xamarininsightskey {
			// String property bound to getXamarininsightskey, with its Java callback supplied by
			// GetGetXamarininsightskeyHandler.
			[Register ("getXamarininsightskey", "()Ljava/lang/String;", "GetGetXamarininsightskeyHandler")]
			get {
				if (id_getXamarininsightskey == IntPtr.Zero)
					id_getXamarininsightskey = JNIEnv.GetMethodID (class_ref, "getXamarininsightskey", "()Ljava/lang/String;");
				try {
					// The returned local string reference is copied and released by GetString on
					// either dispatch path.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getXamarininsightskey), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getXamarininsightskey", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.pojo']/class[@name='AccountInfoManagementData']/method[@name='setXamarininsightskey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setXamarininsightskey", "(Ljava/lang/String;)V", "GetSetXamarininsightskey_Ljava_lang_String_Handler")]
			set {
				if (id_setXamarininsightskey_Ljava_lang_String_ == IntPtr.Zero)
					id_setXamarininsightskey_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setXamarininsightskey", "(Ljava/lang/String;)V");
				// The argument string is a local reference created here, so the finally block
				// below must delete it.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (native_value);
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setXamarininsightskey_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setXamarininsightskey", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Freed after the call even if the Java setter throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
#pragma warning disable 0169
		static Delegate GetGetXamarininsightskeyHandler ()
		{
			if (cb_getXamarininsightskey == null)
				cb_getXamarininsightskey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetXamarininsightskey);
			return cb_getXamarininsightskey;
		}

		static IntPtr n_GetXamarininsightskey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the possibly overridden property value and returns it to Java as a new string.
			return JNIEnv.NewString (__this.Xamarininsightskey);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetXamarininsightskey_Ljava_lang_String_Handler ()
		{
			if (cb_setXamarininsightskey_Ljava_lang_String_ == null)
				cb_setXamarininsightskey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetXamarininsightskey_Ljava_lang_String_);
			return cb_setXamarininsightskey_Ljava_lang_String_;
		}

		static void n_SetXamarininsightskey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the argument text while the caller keeps ownership of native_p0.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Xamarininsightskey = p0;
		}
#pragma warning restore 0169


		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.pojo']/class[@name='AccountInfoManagementData']/method[@name='getXamarininsightson' and count(parameter)=0]"
		public virtual global::Java.Lang.Boolean Xamarininsightson {
			// Boxed Boolean property bound to getXamarininsightson, handled as an object reference
			// like the other Boolean properties.
			[Register ("getXamarininsightson", "()Ljava/lang/Boolean;", "GetGetXamarininsightsonHandler")]
			get {
				if (id_getXamarininsightson == IntPtr.Zero)
					id_getXamarininsightson = JNIEnv.GetMethodID (class_ref, "getXamarininsightson", "()Ljava/lang/Boolean;");
				try {
					// Wraps the result as a Java.Lang.Boolean and takes over its local reference.
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallObjectMethod (Handle, id_getXamarininsightson), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getXamarininsightson", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.pojo']/class[@name='AccountInfoManagementData']/method[@name='setXamarininsightson' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
			[Register ("setXamarininsightson", "(Ljava/lang/Boolean;)V", "GetSetXamarininsightson_Ljava_lang_Boolean_Handler")]
			set {
				if (id_setXamarininsightson_Ljava_lang_Boolean_ == IntPtr.Zero)
					id_setXamarininsightson_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setXamarininsightson", "(Ljava/lang/Boolean;)V");
				try {
					JValue[] __args = new JValue [1];
					// The JValue carries the wrapper's existing reference, so there is nothing to
					// free afterwards.
					__args [0] = new JValue (value);
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setXamarininsightson_Ljava_lang_Boolean_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setXamarininsightson", "(Ljava/lang/Boolean;)V"), __args);
				} finally {
				}
			}
		}
#pragma warning disable 0169
		static Delegate GetGetXamarininsightsonHandler ()
		{
			if (cb_getXamarininsightson == null)
				cb_getXamarininsightson = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetXamarininsightson);
			return cb_getXamarininsightson;
		}

		static IntPtr n_GetXamarininsightson (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a new local reference to the Boolean returned by the virtual property.
			return JNIEnv.ToLocalJniHandle (__this.Xamarininsightson);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetXamarininsightson_Ljava_lang_Boolean_Handler ()
		{
			if (cb_setXamarininsightson_Ljava_lang_Boolean_ == null)
				cb_setXamarininsightson_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetXamarininsightson_Ljava_lang_Boolean_);
			return cb_setXamarininsightson_Ljava_lang_Boolean_;
		}

		static void n_SetXamarininsightson_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java argument without taking ownership before the virtual setter runs.
			global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Xamarininsightson = p0;
		}
#pragma warning restore 0169
	}
}

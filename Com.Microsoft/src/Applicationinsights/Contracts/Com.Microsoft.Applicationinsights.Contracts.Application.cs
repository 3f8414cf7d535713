/*
 * Wraps a Java contract object that holds build and version strings, so C# can read and write
 * them, copy them into a string map and serialize them to a Java Writer. Each wrapped member
 * caches a JNI method ID on first use. It turns any argument into a local JNI reference, calls
 * into Java, and deletes that reference in a finally block. Each member also has a static handler
 * and an n_ callback pair that lets Java route calls back into managed overrides. The ID fields,
 * delegate fields and class handle are static and shared by all instances.
 */
using System;
using Android.Runtime;

namespace Com.Microsoft.Applicationinsights.Contracts
{
	[global::Android.Runtime.Register ("com/microsoft/applicationinsights/contracts/Application", DoNotGenerateAcw=true)]
	public class Application : global::Java.Lang.Object, global::Com.Microsoft.Telemetry.IJsonSerializable
	{
		public virtual unsafe string Build {
			[global::Android.Runtime.Register ("getBuild", "()Ljava/lang/String;", "GetGetBuildHandler")]
			get {
				// The method ID is found once and kept in a static field, so every instance reuses
				// it.
				if (id_getBuild == IntPtr.Zero)
					id_getBuild = JNIEnv.GetMethodID (class_ref, "getBuild", "()Ljava/lang/String;");
				// GetString takes ownership of the returned local reference through
				// TransferLocalRef, so nothing is deleted here, unlike the setter's argument.
				try {
					// When the runtime type is exactly Application, a normal virtual call is made.
					// For a managed subclass, a nonvirtual call pinned to ThresholdClass reaches
					// this class's Java implementation, so a subclass override that calls base
					// does not dispatch back into itself through Java. That branch looks up its
					// method ID on each call.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBuild), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBuild", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setBuild", "(Ljava/lang/String;)V", "GetSetBuild_Ljava_lang_String_Handler")]
			set {
				if (id_setBuild_Ljava_lang_String_ == IntPtr.Zero)
					id_setBuild_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setBuild", "(Ljava/lang/String;)V");
				// NewString creates a Java string as a local reference that this setter owns until
				// the finally block deletes it.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setBuild_Ljava_lang_String_, new JValue (native_value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBuild", "(Ljava/lang/String;)V"), new JValue (native_value));
				} finally {
					// The delete sits in finally so the local reference is released even when the
					// Java call throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		/// <summary>
		/// Cached delegate for the Java-to-managed getBuild callback. GetGetBuildHandler, which the
		/// getter's Register attribute names, creates it once.
		/// </summary>
		static Delegate cb_getBuild;
		#pragma warning disable 0169
		static Delegate GetGetBuildHandler ()
		{
			if (cb_getBuild == null)
				cb_getBuild = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBuild);
			return cb_getBuild;
		}
		
		static IntPtr n_GetBuild (IntPtr jnienv, IntPtr native__this)
		{
			// Runs when Java invokes getBuild on the peer of a managed subclass. The object
			// reference belongs to the Java caller, so DoNotTransfer keeps it from being released
			// here.
			global::Com.Microsoft.Applicationinsights.Contracts.Application __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.Application> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The new string reference goes back to Java as the return value, so it is not deleted
			// on the managed side.
			return JNIEnv.NewString (__this.Build);
		}
		#pragma warning restore 0169
		
		static Delegate cb_setBuild_Ljava_lang_String_;
		#pragma warning disable 0169
		static Delegate GetSetBuild_Ljava_lang_String_Handler ()
		{
			if (cb_setBuild_Ljava_lang_String_ == null)
				cb_setBuild_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBuild_Ljava_lang_String_);
			return cb_setBuild_Ljava_lang_String_;
		}
		
		static void n_SetBuild_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.Application __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.Application> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the string argument owned by the Java caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigning through the virtual property runs any managed override of Build.
			__this.Build = p0;
		}
		#pragma warning restore 0169
		
		static IntPtr id_getBuild;
		static IntPtr id_setBuild_Ljava_lang_String_;
		/// <summary>
		/// Follows the same pattern as Build for the version string, through getVer and setVer with
		/// their own cached IDs and callbacks.
		/// </summary>
		public virtual unsafe string Ver {
			[global::Android.Runtime.Register ("getVer", "()Ljava/lang/String;", "GetGetVerHandler")]
			get {
				if (id_getVer == IntPtr.Zero)
					id_getVer = JNIEnv.GetMethodID (class_ref, "getVer", "()Ljava/lang/String;");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getVer), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVer", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setVer", "(Ljava/lang/String;)V", "GetSetVer_Ljava_lang_String_Handler")]
			set {
				if (id_setVer_Ljava_lang_String_ == IntPtr.Zero)
					id_setVer_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setVer", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setVer_Ljava_lang_String_, new JValue (native_value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVer", "(Ljava/lang/String;)V"), new JValue (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		static Delegate cb_getVer;
		#pragma warning disable 0169
		static Delegate GetGetVerHandler ()
		{
			if (cb_getVer == null)
				cb_getVer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVer);
			return cb_getVer;
		}
		
		/// <summary>
		/// Java-to-managed entry for getVer; it reads the property so a managed override of Ver
		/// supplies the value.
		/// </summary>
		static IntPtr n_GetVer (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.Application __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.Application> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Ver);
		}
		#pragma warning restore 0169
		
		static Delegate cb_setVer_Ljava_lang_String_;
		#pragma warning disable 0169
		static Delegate GetSetVer_Ljava_lang_String_Handler ()
		{
			if (cb_setVer_Ljava_lang_String_ == null)
				cb_setVer_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetVer_Ljava_lang_String_);
			return cb_setVer_Ljava_lang_String_;
		}
		
		static void n_SetVer_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.Application __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.Application> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Ver = p0;
		}
		#pragma warning restore 0169
		
		static IntPtr id_getVer;
		static IntPtr id_setVer_Ljava_lang_String_;
		[global::Android.Runtime.Register ("InitializeFields", "()V", "GetInitializeFieldsHandler")]
		protected virtual unsafe void InitializeFields ()
		{
			if (id_InitializeFields == IntPtr.Zero)
				id_InitializeFields = JNIEnv.GetMethodID (class_ref, "InitializeFields", "()V");
			// There are no arguments, so there is nothing to convert or release; only the choice
			// between a virtual and a nonvirtual call applies.
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_InitializeFields);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "InitializeFields", "()V"));
			} finally {
			}
		}
		
		static Delegate cb_InitializeFields;
		#pragma warning disable 0169
		static Delegate GetInitializeFieldsHandler ()
		{
			if (cb_InitializeFields == null)
				cb_InitializeFields = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InitializeFields);
			return cb_InitializeFields;
		}
		
		static void n_InitializeFields (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.Application __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.Application> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the protected virtual method so a managed override runs when Java invokes
			// InitializeFields on a subclass peer.
			__this.InitializeFields ();
		}
		#pragma warning restore 0169
		
		static IntPtr id_InitializeFields;
		[global::Android.Runtime.Register ("addToHashMap", "(Ljava/util/Map;)V", "GetAddToHashMap_Ljava_util_Map_Handler")]
		public virtual unsafe void AddToHashMap (global::System.Collections.Generic.IDictionary<string, string> p0)
		{
			if (id_addToHashMap_Ljava_util_Map_ == IntPtr.Zero)
				id_addToHashMap_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "addToHashMap", "(Ljava/util/Map;)V");
			// Converts the managed dictionary into a local JNI reference to a Java map. The
			// finally block deletes that reference after the call.
			IntPtr native_p0 = JavaDictionary<string, string>.ToLocalJniHandle (p0);
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_addToHashMap_Ljava_util_Map_, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addToHashMap", "(Ljava/util/Map;)V"), new JValue (native_p0));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		
		static Delegate cb_addToHashMap_Ljava_util_Map_;
		#pragma warning disable 0169
		static Delegate GetAddToHashMap_Ljava_util_Map_Handler ()
		{
			if (cb_addToHashMap_Ljava_util_Map_ == null)
				cb_addToHashMap_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddToHashMap_Ljava_util_Map_);
			return cb_addToHashMap_Ljava_util_Map_;
		}
		
		static void n_AddToHashMap_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.Application __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.Application> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the caller's Java map as an IDictionary without taking ownership of its
			// reference.
			global::System.Collections.Generic.IDictionary<string, string> p0 = JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddToHashMap (p0);
		}
		#pragma warning restore 0169
		
		static IntPtr id_addToHashMap_Ljava_util_Map_;
		[global::Android.Runtime.Register ("serialize", "(Ljava/io/Writer;)V", "GetSerialize_Ljava_io_Writer_Handler")]
		public virtual unsafe void Serialize (global::Java.IO.Writer p0)
		{
			if (id_serialize_Ljava_io_Writer_ == IntPtr.Zero)
				id_serialize_Ljava_io_Writer_ = JNIEnv.GetMethodID (class_ref, "serialize", "(Ljava/io/Writer;)V");
			// ToLocalJniHandle yields a local reference to the writer's Java object, which this
			// method must release.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_serialize_Ljava_io_Writer_, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "serialize", "(Ljava/io/Writer;)V"), new JValue (native_p0));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		
		static Delegate cb_serialize_Ljava_io_Writer_;
		#pragma warning disable 0169
		static Delegate GetSerialize_Ljava_io_Writer_Handler ()
		{
			if (cb_serialize_Ljava_io_Writer_ == null)
				cb_serialize_Ljava_io_Writer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Serialize_Ljava_io_Writer_);
			return cb_serialize_Ljava_io_Writer_;
		}
		
		static void n_Serialize_Ljava_io_Writer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.Application __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.Application> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gets the managed peer for the writer without taking ownership of the caller's
			// reference.
			global::Java.IO.Writer p0 = global::Java.Lang.Object.GetObject<global::Java.IO.Writer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Serialize (p0);
		}
		#pragma warning restore 0169
		
		static IntPtr id_serialize_Ljava_io_Writer_;
		[global::Android.Runtime.Register ("serializeContent", "(Ljava/io/Writer;)Ljava/lang/String;", "GetSerializeContent_Ljava_io_Writer_Handler")]
		public virtual unsafe string SerializeContent (global::Java.IO.Writer p0)
{
			if (id_serializeContent_Ljava_io_Writer_ == IntPtr.Zero)
				id_serializeContent_Ljava_io_Writer_ = JNIEnv.GetMethodID (class_ref, "serializeContent", "(Ljava/io/Writer;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				// The result string is copied out before the finally block runs, so deleting the
				// writer reference cannot affect it.
				string __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_serializeContent_Ljava_io_Writer_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				else
					__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "serializeContent", "(Ljava/io/Writer;)Ljava/lang/String;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
}
		
		static Delegate cb_serializeContent_Ljava_io_Writer_;
		#pragma warning disable 0169
		static Delegate GetSerializeContent_Ljava_io_Writer_Handler ()
		{
			if (cb_serializeContent_Ljava_io_Writer_ == null)
				cb_serializeContent_Ljava_io_Writer_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SerializeContent_Ljava_io_Writer_);
			return cb_serializeContent_Ljava_io_Writer_;
		}
		
		static IntPtr n_SerializeContent_Ljava_io_Writer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.Application __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.Application> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.Writer p0 = global::Java.Lang.Object.GetObject<global::Java.IO.Writer> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new Java string, handed back to the Java caller as its
			// return value.
			IntPtr __ret = JNIEnv.NewString (__this.SerializeContent (p0));
			return __ret;
		}
		#pragma warning restore 0169
		
		static IntPtr id_serializeContent_Ljava_io_Writer_;
		/// <summary>
		/// Filled by FindClass on the first read of class_ref and reused by every member above.
		/// </summary>
		internal static IntPtr java_class_handle;
		
		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Application () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already present means this object is already bound to a Java instance, so
			// no second instance is created.
			if (Handle != IntPtr.Zero)
				return;
			
			try {
				// A managed subclass gets a Java instance of its own peer type, found by
				// GetType(), so Java calls on it reach its overrides through the n_ callbacks.
				if (GetType () != typeof (Application)) {
					SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V", new JValue[0]),
						JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V", new JValue[0]);
					return;
				}
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
		
		/// <summary>
		/// Used by the runtime to wrap an existing Java object reference; transfer says whether
		/// this wrapper takes ownership of it.
		/// </summary>
		protected Application (IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
		
		/// <summary>
		/// Hides the base class_ref so JNI lookups in this class resolve against this Java class
		/// rather than the base one.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/microsoft/applicationinsights/contracts/Application", ref java_class_handle);
			}
		}
		
		/// <summary>
		/// ThresholdClass and ThresholdType mark Application as the boundary the members compare
		/// against. A GetType() equal to ThresholdType takes the virtual call, and any other type
		/// takes the nonvirtual call on ThresholdClass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return typeof (Application); }
		}
	}
}

/*
 * Wraps a Java ExceptionData object for C# through JNI. Each property getter, setter and method
 * resolves its Java method ID on first use, caches it in a static field, and invokes it on the
 * object's Handle. Strings, lists and maps are converted to and from JNI references along the way.
 * In the other direction, the handler methods named in the Register attributes supply static n_
 * callbacks, so a Java call on a managed subclass's Java object reaches the managed override. All
 * members share class_ref and rely on Handle, which the constructor sets before any member is
 * used.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;


namespace Com.Microsoft.Applicationinsights.Contracts
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='ExceptionData']"
	[global::Android.Runtime.Register ("com/microsoft/applicationinsights/contracts/ExceptionData", DoNotGenerateAcw=true)]
	public partial class ExceptionData : global::Com.Microsoft.Telemetry.ITelemetry {

		/// <summary>
		/// Filled in by JNIEnv.FindClass on the first access to class_ref. It is declared new so it
		/// hides any inherited member of that name and this class keeps its own class lookup.
		/// </summary>
		internal new static IntPtr java_class_handle;

		/// <summary>
		/// Every method ID lookup in this class goes through this property. java_class_handle is
		/// passed by ref, so the first access resolves the Java class and later accesses reuse the
		/// stored handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/microsoft/applicationinsights/contracts/ExceptionData", ref java_class_handle);
			}
		}

		/// <summary>
		/// Paired with ThresholdType. When the runtime type differs from ThresholdType, members
		/// call the Java method non-virtually against this class instead of dispatching virtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// GetType() == ThresholdType is true only for instances whose exact type is ExceptionData.
		/// Every managed subclass takes the non-virtual branch in each member below.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ExceptionData); }
		}

		/// <summary>
		/// Used to wrap an existing Java object. transfer tells the base how to treat
		/// javaReference; for example, TransferLocalRef takes ownership of a local reference.
		/// </summary>
		protected ExceptionData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the no-argument Java constructor. It is resolved on the first construction
		/// of an exact ExceptionData and shared by all later ones.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='ExceptionData']/constructor[@name='ExceptionData' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ExceptionData () : 
				base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the base constructor already attached a Java object, so
			// creating another one here is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Subclass case: StartCreateInstance receives the managed type, so the Java object
				// created is the subclass's own Java counterpart, whose overrides call back
				// through the n_ methods. Using class_ref here would create a plain Java
				// ExceptionData, and those overrides would not be reached.
				if (GetType () != typeof (ExceptionData)) {
					// With TransferLocalRef, SetHandle takes over the local reference returned by
					// StartCreateInstance, so no separate DeleteLocalRef is needed.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Runs the Java ()V constructor on the object just allocated. It must come
					// after SetHandle, because it reads Handle.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Exact-type path: the <init> method ID is looked up once and cached in id_ctor.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// Same allocate-then-initialize sequence as the subclass branch, but against the
				// ExceptionData class and the cached constructor ID.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}


		/// <summary>
		/// Delegate for the getBaseType callback. GetGetBaseTypeHandler, named in the Register
		/// attribute on BaseType, creates it on the first request.
		/// </summary>
		static Delegate cb_getBaseType;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_GetBaseType with JNINativeWrapper.CreateDelegate on the first call and returns
		/// the same delegate afterwards.
		/// </summary>
		static Delegate GetGetBaseTypeHandler ()
		{
			if (cb_getBaseType == null)
				cb_getBaseType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBaseType);
			return cb_getBaseType;
		}

		/// <summary>
		/// Runs when Java invokes getBaseType on a managed subclass's Java object. It finds the
		/// managed object for native__this, reads BaseType, and returns a new Java string as a
		/// local reference.
		/// </summary>
		static IntPtr n_GetBaseType (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference in native__this belongs to the calling
			// Java frame, so the lookup must not take ownership of it or release it.
			global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.BaseType);
		}
#pragma warning restore 0169

		static IntPtr id_getBaseType;
		/// <summary>
		/// Overrides the base type's BaseType. Only getBaseType is bound, so the property is
		/// read-only here.
		/// </summary>
		public unsafe override string BaseType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='ExceptionData']/method[@name='getBaseType' and count(parameter)=0]"
			[Register ("getBaseType", "()Ljava/lang/String;", "GetGetBaseTypeHandler")]
			get {
				if (id_getBaseType == IntPtr.Zero)
					id_getBaseType = JNIEnv.GetMethodID (class_ref, "getBaseType", "()Ljava/lang/String;");
				try {

					// For an exact ExceptionData this is an ordinary virtual call through the
					// cached ID. For a managed subclass, a non-virtual call on ThresholdClass runs
					// the Java ExceptionData body directly. A virtual call would reach the
					// subclass's Java override, which calls back into the managed override; if
					// that override uses base.BaseType, control would return here without end.
					// GetString with TransferLocalRef converts the returned string and frees its
					// local reference.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBaseType), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBaseType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for the getCrashThreadId callback. An int crosses JNI as a plain jint, so no
		/// reference handling is needed in either direction.
		/// </summary>
		static Delegate cb_getCrashThreadId;
#pragma warning disable 0169
		static Delegate GetGetCrashThreadIdHandler ()
		{
			if (cb_getCrashThreadId == null)
				cb_getCrashThreadId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCrashThreadId);
			return cb_getCrashThreadId;
		}

		/// <summary>
		/// Returns the managed subclass's CrashThreadId to Java directly as a jint.
		/// </summary>
		static int n_GetCrashThreadId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CrashThreadId;
		}
#pragma warning restore 0169

		static Delegate cb_setCrashThreadId_I;
#pragma warning disable 0169
		static Delegate GetSetCrashThreadId_IHandler ()
		{
			if (cb_setCrashThreadId_I == null)
				cb_setCrashThreadId_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCrashThreadId_I);
			return cb_setCrashThreadId_I;
		}

		/// <summary>
		/// Runs when Java calls setCrashThreadId on a managed subclass's object. p0 goes straight
		/// to the managed setter, which may be an override.
		/// </summary>
		static void n_SetCrashThreadId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CrashThreadId = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getCrashThreadId;
		static IntPtr id_setCrashThreadId_I;
		/// <summary>
		/// Each accessor resolves its own method ID lazily, so reading the value never resolves the
		/// setter's ID and writing it never resolves the getter's.
		/// </summary>
		public virtual unsafe int CrashThreadId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='ExceptionData']/method[@name='getCrashThreadId' and count(parameter)=0]"
			[Register ("getCrashThreadId", "()I", "GetGetCrashThreadIdHandler")]
			get {
				if (id_getCrashThreadId == IntPtr.Zero)
					id_getCrashThreadId = JNIEnv.GetMethodID (class_ref, "getCrashThreadId", "()I");
				try {

					// Example: for new ExceptionData(), the types match and CallIntMethod runs
					// getCrashThreadId virtually. For an instance of a C# subclass, the comparison
					// fails and CallNonvirtualIntMethod runs ExceptionData's own getCrashThreadId,
					// looking the ID up against ThresholdClass on each call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getCrashThreadId);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCrashThreadId", "()I"));
				} finally {
				}
			}
			[Register ("setCrashThreadId", "(I)V", "GetSetCrashThreadId_IHandler")]
			set {
				if (id_setCrashThreadId_I == IntPtr.Zero)
					id_setCrashThreadId_I = JNIEnv.GetMethodID (class_ref, "setCrashThreadId", "(I)V");
				try {
					// JNIEnv.Call*Method takes its arguments as a JValue array. This one-element
					// array carries the int for the (I)V signature.
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCrashThreadId_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCrashThreadId", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for the getEnvelopeName callback, created lazily by GetGetEnvelopeNameHandler.
		/// </summary>
		static Delegate cb_getEnvelopeName;
#pragma warning disable 0169
		static Delegate GetGetEnvelopeNameHandler ()
		{
			if (cb_getEnvelopeName == null)
				cb_getEnvelopeName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEnvelopeName);
			return cb_getEnvelopeName;
		}

		/// <summary>
		/// Gives Java a new local string reference built from the managed EnvelopeName, so a
		/// subclass override's value is what Java sees.
		/// </summary>
		static IntPtr n_GetEnvelopeName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.EnvelopeName);
		}
#pragma warning restore 0169

		static IntPtr id_getEnvelopeName;
		/// <summary>
		/// Another read-only override of a base property. Only getEnvelopeName is bound, and its
		/// string is converted with GetString just as in BaseType.
		/// </summary>
		public unsafe override string EnvelopeName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='ExceptionData']/method[@name='getEnvelopeName' and count(parameter)=0]"
			[Register ("getEnvelopeName", "()Ljava/lang/String;", "GetGetEnvelopeNameHandler")]
			get {
				if (id_getEnvelopeName == IntPtr.Zero)
					id_getEnvelopeName = JNIEnv.GetMethodID (class_ref, "getEnvelopeName", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getEnvelopeName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEnvelopeName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getExceptions, shared by every call from Java once created.
		/// </summary>
		static Delegate cb_getExceptions;
#pragma warning disable 0169
		static Delegate GetGetExceptionsHandler ()
		{
			if (cb_getExceptions == null)
				cb_getExceptions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExceptions);
			return cb_getExceptions;
		}

		static IntPtr n_GetExceptions (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed list into a local java.util.List reference, which
			// becomes the callback's return value.
			return JavaList<global::Com.Microsoft.Applicationinsights.Contracts.ExceptionDetails>.ToLocalJniHandle (__this.Exceptions);
		}
#pragma warning restore 0169

		static Delegate cb_setExceptions_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetExceptions_Ljava_util_List_Handler ()
		{
			if (cb_setExceptions_Ljava_util_List_ == null)
				cb_setExceptions_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetExceptions_Ljava_util_List_);
			return cb_setExceptions_Ljava_util_List_;
		}

		/// <summary>
		/// Wraps the incoming java.util.List as an IList&lt;ExceptionDetails&gt; without taking its
		/// reference (DoNotTransfer), since the reference belongs to the Java caller. The list is
		/// then assigned through the managed setter.
		/// </summary>
		static void n_SetExceptions_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Microsoft.Applicationinsights.Contracts.ExceptionDetails> p0 = JavaList<global::Com.Microsoft.Applicationinsights.Contracts.ExceptionDetails>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Exceptions = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getExceptions;
		static IntPtr id_setExceptions_Ljava_util_List_;
		/// <summary>
		/// Maps Java's List&lt;ExceptionDetails&gt; to a managed IList. The getter wraps the
		/// returned reference with JavaList.FromJniHandle, and the setter converts the other way
		/// with ToLocalJniHandle.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Microsoft.Applicationinsights.Contracts.ExceptionDetails> Exceptions {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='ExceptionData']/method[@name='getExceptions' and count(parameter)=0]"
			[Register ("getExceptions", "()Ljava/util/List;", "GetGetExceptionsHandler")]
			get {
				if (id_getExceptions == IntPtr.Zero)
					id_getExceptions = JNIEnv.GetMethodID (class_ref, "getExceptions", "()Ljava/util/List;");
				try {

					// TransferLocalRef hands the local reference returned by getExceptions to the
					// JavaList wrapper, so this getter does not delete it itself.
					if (GetType () == ThresholdType)
						return JavaList<global::Com.Microsoft.Applicationinsights.Contracts.ExceptionDetails>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getExceptions), JniHandleOwnership.TransferLocalRef);
					else
						return JavaList<global::Com.Microsoft.Applicationinsights.Contracts.ExceptionDetails>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExceptions", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='ExceptionData']/method[@name='setExceptions' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.microsoft.applicationinsights.contracts.ExceptionDetails&gt;']]"
			[Register ("setExceptions", "(Ljava/util/List;)V", "GetSetExceptions_Ljava_util_List_Handler")]
			set {
				if (id_setExceptions_Ljava_util_List_ == IntPtr.Zero)
					id_setExceptions_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setExceptions", "(Ljava/util/List;)V");
				// Converted before the try so that the finally can always release native_value.
				// The conversion yields a local reference that this setter owns.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Microsoft.Applicationinsights.Contracts.ExceptionDetails>.ToLocalJniHandle (value);
				try {
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setExceptions_Ljava_util_List_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setExceptions", "(Ljava/util/List;)V"), __args);
				} finally {
					// Frees the local reference whether or not the Java call throws. Deleting a
					// local reference does not affect references the Java object holds, so a list
					// stored by setExceptions stays reachable from Java.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate for getHandledAt, built once by GetGetHandledAtHandler.
		/// </summary>
		static Delegate cb_getHandledAt;
#pragma warning disable 0169
		static Delegate GetGetHandledAtHandler ()
		{
			if (cb_getHandledAt == null)
				cb_getHandledAt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHandledAt);
			return cb_getHandledAt;
		}

		/// <summary>
		/// Returns the managed HandledAt to Java as a newly created local string reference.
		/// </summary>
		static IntPtr n_GetHandledAt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.HandledAt);
		}
#pragma warning restore 0169

		static Delegate cb_setHandledAt_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetHandledAt_Ljava_lang_String_Handler ()
		{
			if (cb_setHandledAt_Ljava_lang_String_ == null)
				cb_setHandledAt_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHandledAt_Ljava_lang_String_);
			return cb_setHandledAt_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the incoming jstring to a managed string with DoNotTransfer, so the caller's
		/// reference stays valid, and passes it to HandledAt's setter, which may be a subclass
		/// override.
		/// </summary>
		static void n_SetHandledAt_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.HandledAt = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getHandledAt;
		static IntPtr id_setHandledAt_Ljava_lang_String_;
		/// <summary>
		/// A string property read and written through getHandledAt and setHandledAt. The string
		/// travels as a jstring local reference in both directions.
		/// </summary>
		public virtual unsafe string HandledAt {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='ExceptionData']/method[@name='getHandledAt' and count(parameter)=0]"
			[Register ("getHandledAt", "()Ljava/lang/String;", "GetGetHandledAtHandler")]
			get {
				if (id_getHandledAt == IntPtr.Zero)
					id_getHandledAt = JNIEnv.GetMethodID (class_ref, "getHandledAt", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getHandledAt), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHandledAt", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='ExceptionData']/method[@name='setHandledAt' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setHandledAt", "(Ljava/lang/String;)V", "GetSetHandledAt_Ljava_lang_String_Handler")]
			set {
				if (id_setHandledAt_Ljava_lang_String_ == IntPtr.Zero)
					id_setHandledAt_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setHandledAt", "(Ljava/lang/String;)V");
				// NewString creates a Java string for value. Because this is a local reference
				// owned by the setter, the finally below deletes it after the call.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setHandledAt_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHandledAt", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Released after setHandledAt returns or throws, in the same way as the
					// Exceptions setter.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate for getMeasurements, created lazily.
		/// </summary>
		static Delegate cb_getMeasurements;
#pragma warning disable 0169
		static Delegate GetGetMeasurementsHandler ()
		{
			if (cb_getMeasurements == null)
				cb_getMeasurements = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMeasurements);
			return cb_getMeasurements;
		}

		static IntPtr n_GetMeasurements (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Map values are Java Double objects rather than primitive doubles, so the dictionary
			// conversion uses Java.Lang.Double as its value type.
			return JavaDictionary<string, global::Java.Lang.Double>.ToLocalJniHandle (__this.Measurements);
		}
#pragma warning restore 0169

		static Delegate cb_setMeasurements_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSetMeasurements_Ljava_util_Map_Handler ()
		{
			if (cb_setMeasurements_Ljava_util_Map_ == null)
				cb_setMeasurements_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMeasurements_Ljava_util_Map_);
			return cb_setMeasurements_Ljava_util_Map_;
		}

		/// <summary>
		/// Wraps the java.util.Map argument as IDictionary&lt;string, Java.Lang.Double&gt; without
		/// taking its reference, then assigns it to Measurements.
		/// </summary>
		static void n_SetMeasurements_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Double> p0 = JavaDictionary<string, global::Java.Lang.Double>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Measurements = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getMeasurements;
		static IntPtr id_setMeasurements_Ljava_util_Map_;
		/// <summary>
		/// A string-keyed map of boxed Java doubles. The getter wraps the returned map with
		/// JavaDictionary.FromJniHandle under TransferLocalRef.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Double> Measurements {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='ExceptionData']/method[@name='getMeasurements' and count(parameter)=0]"
			[Register ("getMeasurements", "()Ljava/util/Map;", "GetGetMeasurementsHandler")]
			get {
				if (id_getMeasurements == IntPtr.Zero)
					id_getMeasurements = JNIEnv.GetMethodID (class_ref, "getMeasurements", "()Ljava/util/Map;");
				try {

					if (GetType () == ThresholdType)
						return JavaDictionary<string, global::Java.Lang.Double>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getMeasurements), JniHandleOwnership.TransferLocalRef);
					else
						return JavaDictionary<string, global::Java.Lang.Double>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMeasurements", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='ExceptionData']/method[@name='setMeasurements' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Double&gt;']]"
			[Register ("setMeasurements", "(Ljava/util/Map;)V", "GetSetMeasurements_Ljava_util_Map_Handler")]
			set {
				if (id_setMeasurements_Ljava_util_Map_ == IntPtr.Zero)
					id_setMeasurements_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setMeasurements", "(Ljava/util/Map;)V");
				// Local map reference owned by this setter. It is produced before the try so the
				// finally can release it on every path.
				IntPtr native_value = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Double>.ToLocalJniHandle (value);
				try {
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setMeasurements_Ljava_util_Map_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMeasurements", "(Ljava/util/Map;)V"), __args);
				} finally {
					// Freed even if setMeasurements throws, which keeps repeated assignments from
					// using up the local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate for getProblemId, created on the first request from GetGetProblemIdHandler.
		/// </summary>
		static Delegate cb_getProblemId;
#pragma warning disable 0169
		static Delegate GetGetProblemIdHandler ()
		{
			if (cb_getProblemId == null)
				cb_getProblemId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProblemId);
			return cb_getProblemId;
		}

		/// <summary>
		/// Returns the managed ProblemId to Java as a new local string reference.
		/// </summary>
		static IntPtr n_GetProblemId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ProblemId);
		}
#pragma warning restore 0169

		static Delegate cb_setProblemId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetProblemId_Ljava_lang_String_Handler ()
		{
			if (cb_setProblemId_Ljava_lang_String_ == null)
				cb_setProblemId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetProblemId_Ljava_lang_String_);
			return cb_setProblemId_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the incoming jstring without taking ownership and forwards it to the managed
		/// ProblemId setter.
		/// </summary>
		static void n_SetProblemId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ProblemId = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getProblemId;
		static IntPtr id_setProblemId_Ljava_lang_String_;
		/// <summary>
		/// Same string marshaling as HandledAt. GetString with TransferLocalRef on reads, and
		/// NewString plus DeleteLocalRef on writes.
		/// </summary>
		public virtual unsafe string ProblemId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='ExceptionData']/method[@name='getProblemId' and count(parameter)=0]"
			[Register ("getProblemId", "()Ljava/lang/String;", "GetGetProblemIdHandler")]
			get {
				if (id_getProblemId == IntPtr.Zero)
					id_getProblemId = JNIEnv.GetMethodID (class_ref, "getProblemId", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getProblemId), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProblemId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='ExceptionData']/method[@name='setProblemId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setProblemId", "(Ljava/lang/String;)V", "GetSetProblemId_Ljava_lang_String_Handler")]
			set {
				if (id_setProblemId_Ljava_lang_String_ == IntPtr.Zero)
					id_setProblemId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setProblemId", "(Ljava/lang/String;)V");
				// Local Java string for value. The finally below deletes it once setProblemId has
				// run.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setProblemId_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setProblemId", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate for getProperties, built once by GetGetPropertiesHandler.
		/// </summary>
		static Delegate cb_getProperties;
#pragma warning disable 0169
		static Delegate GetGetPropertiesHandler ()
		{
			if (cb_getProperties == null)
				cb_getProperties = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProperties);
			return cb_getProperties;
		}

		static IntPtr n_GetProperties (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed string-to-string dictionary into a local java.util.Map
			// reference for the Java caller.
			return JavaDictionary<string, string>.ToLocalJniHandle (__this.Properties);
		}
#pragma warning restore 0169

		static Delegate cb_setProperties_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSetProperties_Ljava_util_Map_Handler ()
		{
			if (cb_setProperties_Ljava_util_Map_ == null)
				cb_setProperties_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetProperties_Ljava_util_Map_);
			return cb_setProperties_Ljava_util_Map_;
		}

		static void n_SetProperties_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java map argument as IDictionary<string, string> without taking ownership,
			// then assigns it to Properties on the managed object.
			global::System.Collections.Generic.IDictionary<string, string> p0 = JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Properties = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getProperties;
		static IntPtr id_setProperties_Ljava_util_Map_;
		/// <summary>
		/// Overrides the base type's Properties. The getter shown is bound to getProperties and
		/// returns a string-to-string map wrapped by JavaDictionary.
		/// </summary>
		public override unsafe global::System.Collections.Generic.IDictionary<string, string> Properties {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='ExceptionData']/method[@name='getProperties' and count(parameter)=0]"
			[Register ("getProperties", "()Ljava/util/Map;", "GetGetPropertiesHandler")]
			get {
				if (id_getProperties == IntPtr.Zero)
					id_getProperties = JNIEnv.GetMethodID (class_ref, "getProperties", "()Ljava/util/Map;");
				try {

					// Dispatches in the same way as the other getters. The local map reference
					// from the call is passed to FromJniHandle with TransferLocalRef, so the
					// wrapper owns it.
					if (GetType () == ThresholdType)
						return JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getProperties), JniHandleOwnership.TransferLocalRef);
					else
						return JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProperties", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='ExceptionData']/method[@name='setProperties' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		}

		/// <summary>
		/// Delegate for getSeverityLevel. The value is a primitive jint, so the callback returns it
		/// without conversion.
		/// </summary>
		static Delegate cb_getSeverityLevel;
#pragma warning disable 0169
		static Delegate GetGetSeverityLevelHandler ()
		{
			if (cb_getSeverityLevel == null)
				cb_getSeverityLevel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSeverityLevel);
			return cb_getSeverityLevel;
		}

		static int n_GetSeverityLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SeverityLevel;
		}
#pragma warning restore 0169

		static Delegate cb_setSeverityLevel_I;
#pragma warning disable 0169
		static Delegate GetSetSeverityLevel_IHandler ()
		{
			if (cb_setSeverityLevel_I == null)
				cb_setSeverityLevel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSeverityLevel_I);
			return cb_setSeverityLevel_I;
		}

		/// <summary>
		/// Passes the jint from Java's setSeverityLevel to the managed SeverityLevel setter.
		/// </summary>
		static void n_SetSeverityLevel_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SeverityLevel = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getSeverityLevel;
		static IntPtr id_setSeverityLevel_I;
		/// <summary>
		/// Integer property backed by getSeverityLevel and setSeverityLevel. Neither accessor
		/// allocates a JNI reference, so neither has anything to release.
		/// </summary>
		public virtual unsafe int SeverityLevel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='ExceptionData']/method[@name='getSeverityLevel' and count(parameter)=0]"
			[Register ("getSeverityLevel", "()I", "GetGetSeverityLevelHandler")]
			get {
				if (id_getSeverityLevel == IntPtr.Zero)
					id_getSeverityLevel = JNIEnv.GetMethodID (class_ref, "getSeverityLevel", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getSeverityLevel);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSeverityLevel", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='ExceptionData']/method[@name='setSeverityLevel' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setSeverityLevel", "(I)V", "GetSetSeverityLevel_IHandler")]
			set {
				if (id_setSeverityLevel_I == IntPtr.Zero)
					id_setSeverityLevel_I = JNIEnv.GetMethodID (class_ref, "setSeverityLevel", "(I)V");
				try {
					JValue[] __args = new JValue [1];
					// Packs value as the single int argument of the (I)V signature.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setSeverityLevel_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSeverityLevel", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getVer, created once by GetGetVerHandler.
		/// </summary>
		static Delegate cb_getVer;
#pragma warning disable 0169
		static Delegate GetGetVerHandler ()
		{
			if (cb_getVer == null)
				cb_getVer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVer);
			return cb_getVer;
		}

		static int n_GetVer (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed Ver value to Java as a jint.
			return __this.Ver;
		}
#pragma warning restore 0169

		static IntPtr id_getVer;
		/// <summary>
		/// Only getVer is bound on this property. Java's setVer calls on a subclass's object arrive
		/// through n_SetVer_I, which calls SetVer.
		/// </summary>
		public virtual unsafe int Ver {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='ExceptionData']/method[@name='getVer' and count(parameter)=0]"
			[Register ("getVer", "()I", "GetGetVerHandler")]
			get {
				if (id_getVer == IntPtr.Zero)
					id_getVer = JNIEnv.GetMethodID (class_ref, "getVer", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getVer);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVer", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for the SetupAttributes callback, which takes no arguments and returns nothing.
		/// </summary>
		static Delegate cb_SetupAttributes;
#pragma warning disable 0169
		static Delegate GetSetupAttributesHandler ()
		{
			if (cb_SetupAttributes == null)
				cb_SetupAttributes = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetupAttributes);
			return cb_SetupAttributes;
		}

		/// <summary>
		/// Lets a Java call to SetupAttributes on a managed subclass's object reach the managed
		/// override of SetupAttributes.
		/// </summary>
		static void n_SetupAttributes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetupAttributes ();
		}
#pragma warning restore 0169

		static IntPtr id_SetupAttributes;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='ExceptionData']/method[@name='SetupAttributes' and count(parameter)=0]"
		[Register ("SetupAttributes", "()V", "GetSetupAttributesHandler")]
		public virtual unsafe void SetupAttributes ()
		{
			// Resolves the ()V method ID once, then dispatches as the properties do. The call is
			// virtual for an exact ExceptionData and non-virtual against ThresholdClass for
			// subclasses, so an override can call base.SetupAttributes() without coming back into
			// itself.
			if (id_SetupAttributes == IntPtr.Zero)
				id_SetupAttributes = JNIEnv.GetMethodID (class_ref, "SetupAttributes", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_SetupAttributes);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "SetupAttributes", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the setVer(int) callback, created lazily by GetSetVer_IHandler.
		/// </summary>
		static Delegate cb_setVer_I;
#pragma warning disable 0169
		static Delegate GetSetVer_IHandler ()
		{
			if (cb_setVer_I == null)
				cb_setVer_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetVer_I);
			return cb_setVer_I;
		}

		/// <summary>
		/// Runs when Java calls setVer on a managed subclass's object. It looks up the managed
		/// object without taking the reference and passes p0 to SetVer.
		/// </summary>
		static void n_SetVer_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.ExceptionData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetVer (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Static slot for a setVer(I)V method ID. Like the other id_ fields, it starts at
		/// IntPtr.Zero.
		/// </summary>
		static IntPtr id_setVer_I;

	}
}

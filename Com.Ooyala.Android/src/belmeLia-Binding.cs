/*
 * Wraps Java interface objects from the com.ooyala.android package so that managed code can call
 * them, and lets Java call back into managed implementations of the same interfaces. Each invoker
 * checks the incoming handle against its interface class, holds a global reference to the object's
 * runtime class, and looks up Java method IDs on first use. Calls from Java arrive through static
 * n_ methods, reached through lazily cached delegates, which find the managed object behind the
 * handle and forward the arguments to it. One listener interface also gets a Java-side implementor
 * that turns its callback into a managed event.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Ooyala.Android {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ooyala.android']/interface[@name='IMatchObjectPredicate']"
	[global::Android.Runtime.Register ("com/ooyala/android/IMatchObjectPredicate", DoNotGenerateAcw=true)]
	internal partial class IMatchObjectPredicateInvoker : global::Java.Lang.Object, global::Com.Ooyala.Android.IMatchObjectPredicate {
		/// <summary>
		/// Resolved once, when the type is first initialized, and shared by every instance;
		/// Validate uses it to reject handles whose object does not implement the interface.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/ooyala/android/IMatchObjectPredicate");

		/// <summary>
		/// Global reference to the wrapped object's own runtime class. The constructor sets it,
		/// method ID lookups run against it, and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Cached marshaling delegate for the Java-to-managed path; null until the handler getter
		/// first runs.
		/// </summary>
		static Delegate cb_matches_Ljava_lang_Object_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first call and returns the same instance afterwards, so the
		/// wrapper around n_Matches is created once per process.
		/// </summary>
		static Delegate GetMatches_Ljava_lang_Object_Handler ()
		{
			if (cb_matches_Ljava_lang_Object_ == null)
				cb_matches_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Matches_Ljava_lang_Object_);
			return cb_matches_Ljava_lang_Object_;
		}

		/// <summary>
		/// Entry point for Java calling matches on a managed implementation: resolves both handles
		/// to managed objects, then returns the managed result as the JNI boolean.
		/// </summary>
		static bool n_Matches_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer leaves ownership of the incoming local references with the JNI call,
			// so the wrapper never frees them.
			global::Com.Ooyala.Android.IMatchObjectPredicate __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.IMatchObjectPredicate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed implementation decides the result; an exception thrown here goes back
			// through the native wrapper.
			bool __ret = __this.Matches (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for matches, cached per instance on the first call; zero means it has not been
		/// looked up yet.
		/// </summary>
		IntPtr id_matches_Ljava_lang_Object_;

		/// <summary>
		/// Validate runs inside the base-constructor argument, so a handle of the wrong type throws
		/// before any wrapper state exists.
		/// </summary>
		public IMatchObjectPredicateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid during this call, so it
			// is promoted to a global reference and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Hides the base GetObject so callers get the result typed as the interface; transfer
		/// decides whether the wrapper takes over the given reference.
		/// </summary>
		public static new global::Com.Ooyala.Android.IMatchObjectPredicate GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.IMatchObjectPredicate> (handle, transfer);
		}

		/// <summary>
		/// Example: a handle to a java.lang.String fails IsInstanceOf and throws "Unable to convert
		/// instance of type 'java.lang.String' to type
		/// 'com.ooyala.android.IMatchObjectPredicate'."; otherwise the handle is passed through
		/// unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				        JNIEnv.GetClassNameFromInstance (handle), "com.ooyala.android.IMatchObjectPredicate"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference before the base disposal drops the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			// Zeroing the field makes a second Dispose skip DeleteGlobalRef instead of deleting
			// the same reference twice.
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Reported to the binding runtime as the Java class this wrapper stands for; it is the
		/// object's runtime class, not the interface.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Managed type paired with ThresholdClass for the binding runtime.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (IMatchObjectPredicateInvoker); }
		}


		/// <summary>
		/// Managed-to-Java direction: calls the Java object's matches with p0 and returns its
		/// boolean.
		/// </summary>
		[Register ("matches", "(Ljava/lang/Object;)Z", "")]
		public unsafe bool Matches (global::Java.Lang.Object p0)
		{
			// The ID is resolved against class_ref, so it belongs to the object's actual class and
			// is reused on later calls.
			if (id_matches_Ljava_lang_Object_ == IntPtr.Zero)
				id_matches_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "matches", "(Ljava/lang/Object;)Z");
			try {
				// One JValue slot per Java parameter; the stack buffer only lives for this call,
				// which is all CallBooleanMethod needs.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Any Java exception raised by matches surfaces through the call into managed
				// code.
				return JNIEnv.CallBooleanMethod  (Handle, id_matches_Ljava_lang_Object_, __args);
			} finally {
			}
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ooyala.android']/interface[@name='MetadataFetchedCallback']"
	[global::Android.Runtime.Register ("com/ooyala/android/MetadataFetchedCallback", DoNotGenerateAcw=true)]
	internal partial class IMetadataFetchedCallbackInvoker : global::Java.Lang.Object, global::Com.Ooyala.Android.IMetadataFetchedCallback {
		/// <summary>
		/// Same lookup-once pattern: the interface class reference used by Validate for every
		/// wrapper of this type.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/ooyala/android/MetadataFetchedCallback");

		IntPtr class_ref;

		static Delegate cb_callback_ZLcom_ooyala_android_OoyalaException_;
#pragma warning disable 0169
		static Delegate GetCallback_ZLcom_ooyala_android_OoyalaException_Handler ()
		{
			if (cb_callback_ZLcom_ooyala_android_OoyalaException_ == null)
				cb_callback_ZLcom_ooyala_android_OoyalaException_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, IntPtr>) n_Callback_ZLcom_ooyala_android_OoyalaException_);
			return cb_callback_ZLcom_ooyala_android_OoyalaException_;
		}

		/// <summary>
		/// The Java boolean arrives as a plain bool and needs no conversion; only the exception
		/// handle has to be resolved to a managed object.
		/// </summary>
		static void n_Callback_ZLcom_ooyala_android_OoyalaException_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			global::Com.Ooyala.Android.IMetadataFetchedCallback __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.IMetadataFetchedCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ooyala.Android.OoyalaException p1 = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaException> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Callback (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance after the first Callback call.
		/// </summary>
		IntPtr id_callback_ZLcom_ooyala_android_OoyalaException_;

		/// <summary>
		/// Same constructor sequence as the other invokers: validate, then keep a global reference
		/// to the runtime class.
		/// </summary>
		public IMetadataFetchedCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		public static new global::Com.Ooyala.Android.IMetadataFetchedCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.IMetadataFetchedCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				        JNIEnv.GetClassNameFromInstance (handle), "com.ooyala.android.MetadataFetchedCallback"));
			return handle;
		}

		/// <summary>
		/// Frees the class reference once, then defers to the base disposal.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IMetadataFetchedCallbackInvoker); }
		}


		/// <summary>
		/// Forwards the flag and the exception to the Java callback in the order the
		/// (ZLcom/ooyala/android/OoyalaException;)V signature requires.
		/// </summary>
		[Register ("callback", "(ZLcom/ooyala/android/OoyalaException;)V", "")]
		public unsafe void Callback (bool p0, global::Com.Ooyala.Android.OoyalaException p1)
		{
			if (id_callback_ZLcom_ooyala_android_OoyalaException_ == IntPtr.Zero)
				id_callback_ZLcom_ooyala_android_OoyalaException_ = JNIEnv.GetMethodID (class_ref, "callback", "(ZLcom/ooyala/android/OoyalaException;)V");
			try {
				// Slot order must follow the signature: the boolean in slot 0, the exception
				// object in slot 1.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod  (Handle, id_callback_ZLcom_ooyala_android_OoyalaException_, __args);
			} finally {
			}
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ooyala.android']/interface[@name='ObjectFromBacklotAPICallback']"
	[global::Android.Runtime.Register ("com/ooyala/android/ObjectFromBacklotAPICallback", DoNotGenerateAcw=true)]
	internal partial class IObjectFromBacklotAPICallbackInvoker : global::Java.Lang.Object, global::Com.Ooyala.Android.IObjectFromBacklotAPICallback {
		/// <summary>
		/// Class reference for this callback interface, resolved once and checked in Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/ooyala/android/ObjectFromBacklotAPICallback");

		IntPtr class_ref;

		static Delegate cb_callback_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetCallback_Lorg_json_JSONObject_Handler ()
		{
			if (cb_callback_Lorg_json_JSONObject_ == null)
				cb_callback_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Callback_Lorg_json_JSONObject_);
			return cb_callback_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java-to-managed path for callback: resolves the receiver and the JSONObject argument,
		/// then forwards.
		/// </summary>
		static void n_Callback_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Ooyala.Android.IObjectFromBacklotAPICallback __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.IObjectFromBacklotAPICallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is wrapped as the bound Org.Json.JSONObject type without taking
			// ownership of its handle.
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Callback (p0);
		}
#pragma warning restore 0169

		IntPtr id_callback_Lorg_json_JSONObject_;

		public IObjectFromBacklotAPICallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		public static new global::Com.Ooyala.Android.IObjectFromBacklotAPICallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.IObjectFromBacklotAPICallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				        JNIEnv.GetClassNameFromInstance (handle), "com.ooyala.android.ObjectFromBacklotAPICallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IObjectFromBacklotAPICallbackInvoker); }
		}


		/// <summary>
		/// Passes a single JSONObject to the Java callback; the call returns nothing.
		/// </summary>
		[Register ("callback", "(Lorg/json/JSONObject;)V", "")]
		public unsafe void Callback (global::Org.Json.JSONObject p0)
		{
			if (id_callback_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_callback_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "callback", "(Lorg/json/JSONObject;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_callback_Lorg_json_JSONObject_, __args);
			} finally {
			}
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ooyala.android']/interface[@name='OrderedMapValue']"
	[global::Android.Runtime.Register ("com/ooyala/android/OrderedMapValue", DoNotGenerateAcw=true)]
	internal class IOrderedMapValueInvoker : global::Java.Lang.Object, global::Com.Ooyala.Android.IOrderedMapValue {
		/// <summary>
		/// Unlike the others this invoker is not partial and exposes only a read-only Key property,
		/// with no methods.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/ooyala/android/OrderedMapValue");

		IntPtr class_ref;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/interface[@name='OrderedMapValue']/method"
		static Delegate cb_getKey;

#pragma warning disable 0169
		/// <summary>
		/// Creates the marshaling delegate for getKey once and reuses it on later calls.
		/// </summary>
		static Delegate GetGetKeyHandler ()
		{
			if (cb_getKey == null)
				cb_getKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetKey);
			return cb_getKey;
		}

		/// <summary>
		/// Java-to-managed path for getKey: reads Key from the managed implementation and hands a
		/// handle back to Java.
		/// </summary>
		static IntPtr n_GetKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.IOrderedMapValue __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.IOrderedMapValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a fresh local reference to the managed value's Java
			// peer.
			return JNIEnv.ToLocalJniHandle (__this.Key);
		}
#pragma warning restore 0169

		IntPtr id_getKey;
		/// <summary>
		/// Each read makes a JNI call; nothing is cached except the method ID.
		/// </summary>
		public unsafe global::Java.Lang.Object Key {
			get {
				if (id_getKey == IntPtr.Zero)
					id_getKey = JNIEnv.GetMethodID (class_ref, "getKey", "()Ljava/lang/Object;");
				// TransferLocalRef lets the returned wrapper take ownership of the local reference
				// from CallObjectMethod.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_getKey), JniHandleOwnership.TransferLocalRef);
			}
		}

		public IOrderedMapValueInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		public static new global::Com.Ooyala.Android.IOrderedMapValue GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.IOrderedMapValue> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				        JNIEnv.GetClassNameFromInstance (handle), "com.ooyala.android.OrderedMapValue"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IOrderedMapValueInvoker); }
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ooyala.android']/interface[@name='PaginatedItemListener']"
	[global::Android.Runtime.Register ("com/ooyala/android/PaginatedItemListener", DoNotGenerateAcw=true)]
	internal partial class IPaginatedItemListenerInvoker : global::Java.Lang.Object, global::Com.Ooyala.Android.IPaginatedItemListener {
		/// <summary>
		/// Class reference for the paginated listener interface, shared by every wrapper of this
		/// type.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/ooyala/android/PaginatedItemListener");

		IntPtr class_ref;

		static Delegate cb_onItemsFetched_IILcom_ooyala_android_OoyalaException_;
#pragma warning disable 0169
		static Delegate GetOnItemsFetched_IILcom_ooyala_android_OoyalaException_Handler ()
		{
			if (cb_onItemsFetched_IILcom_ooyala_android_OoyalaException_ == null)
				cb_onItemsFetched_IILcom_ooyala_android_OoyalaException_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, IntPtr>) n_OnItemsFetched_IILcom_ooyala_android_OoyalaException_);
			return cb_onItemsFetched_IILcom_ooyala_android_OoyalaException_;
		}

		/// <summary>
		/// The two ints come across as plain values; only the exception handle is turned into a
		/// managed object before the listener runs.
		/// </summary>
		static void n_OnItemsFetched_IILcom_ooyala_android_OoyalaException_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
		{
			global::Com.Ooyala.Android.IPaginatedItemListener __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.IPaginatedItemListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ooyala.Android.OoyalaException p2 = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaException> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.OnItemsFetched (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for onItemsFetched, looked up on the first call and kept for the life of this
		/// wrapper.
		/// </summary>
		IntPtr id_onItemsFetched_IILcom_ooyala_android_OoyalaException_;

		public IPaginatedItemListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		public static new global::Com.Ooyala.Android.IPaginatedItemListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.IPaginatedItemListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				        JNIEnv.GetClassNameFromInstance (handle), "com.ooyala.android.PaginatedItemListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IPaginatedItemListenerInvoker); }
		}


		/// <summary>
		/// Forwards two ints and an exception to the Java listener.
		/// </summary>
		[Register ("onItemsFetched", "(IILcom/ooyala/android/OoyalaException;)V", "")]
		public unsafe void OnItemsFetched (int p0, int p1, global::Com.Ooyala.Android.OoyalaException p2)
		{
			if (id_onItemsFetched_IILcom_ooyala_android_OoyalaException_ == IntPtr.Zero)
				id_onItemsFetched_IILcom_ooyala_android_OoyalaException_ = JNIEnv.GetMethodID (class_ref, "onItemsFetched", "(IILcom/ooyala/android/OoyalaException;)V");
			try {
				// Three slots in signature order (I, I, OoyalaException); reordering them would
				// pass the wrong values to the Java method.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod  (Handle, id_onItemsFetched_IILcom_ooyala_android_OoyalaException_, __args);
			} finally {
			}
		}
	}

	/// <summary>
	/// Carries the three onItemsFetched arguments unchanged to managed event handlers.
	/// </summary>
	public class PaginatedItemEventArgs : global::System.EventArgs {

		public PaginatedItemEventArgs (int p0, int p1, global::Com.Ooyala.Android.OoyalaException p2)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}

		int p0;
		public int P0 {
			get { return p0; }
		}

		int p1;
		public int P1 {
			get { return p1; }
		}

		global::Com.Ooyala.Android.OoyalaException p2;
		public global::Com.Ooyala.Android.OoyalaException P2 {
			get { return p2; }
		}
	}

	/// <summary>
	/// Java-side implementation of the listener: when Java calls onItemsFetched, the call is turned
	/// into a managed event raised with the stored sender.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/ooyala/android/PaginatedItemListenerImplementor")]
	internal sealed class IPaginatedItemListenerImplementor : global::Java.Lang.Object, global::Com.Ooyala.Android.IPaginatedItemListener {

		/// <summary>
		/// Object passed as the sender of every event this implementor raises.
		/// </summary>
		object sender;

		/// <summary>
		/// StartCreateInstance creates the Java peer through its no-argument constructor, and the
		/// wrapper takes over the returned local reference.
		/// </summary>
		public IPaginatedItemListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/ooyala/android/PaginatedItemListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// Completes construction of the Java peer after the managed base constructor has
			// attached the handle.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

#pragma warning disable 0649
		/// <summary>
		/// Public delegate field that callers attach to; when it is null the callback does nothing.
		/// </summary>
		public EventHandler<PaginatedItemEventArgs> Handler;
#pragma warning restore 0649

		/// <summary>
		/// Called when Java reports fetched items; raises Handler with the same three values packed
		/// into PaginatedItemEventArgs.
		/// </summary>
		public void OnItemsFetched (int p0, int p1, global::Com.Ooyala.Android.OoyalaException p2)
		{
			// Reading the field once means a handler removed between the null check and the call
			// cannot cause a null invocation.
			var __h = Handler;
			if (__h != null)
				__h (sender, new PaginatedItemEventArgs (p0, p1, p2));
		}

		/// <summary>
		/// True when no handler is attached; a null value throws, since the field is read without a
		/// check.
		/// </summary>
		internal static bool __IsEmpty (IPaginatedItemListenerImplementor value)
		{
			return value.Handler == null;
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ooyala.android']/interface[@name='PlayerInfo']"
	[global::Android.Runtime.Register ("com/ooyala/android/PlayerInfo", DoNotGenerateAcw=true)]
	internal class IPlayerInfoInvoker : global::Java.Lang.Object, global::Com.Ooyala.Android.IPlayerInfo {
		/// <summary>
		/// Class reference for the player-info interface, resolved once and used by Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/ooyala/android/PlayerInfo");

		IntPtr class_ref;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/interface[@name='PlayerInfo']/method"
		static Delegate cb_getDevice;

#pragma warning disable 0169
		/// <summary>
		/// Delegate for getDevice, built on the first request and reused afterwards.
		/// </summary>
		static Delegate GetGetDeviceHandler ()
		{
			if (cb_getDevice == null)
				cb_getDevice = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDevice);
			return cb_getDevice;
		}

		/// <summary>
		/// Java-to-managed path for getDevice; the managed string is copied into a new Java string
		/// for the caller.
		/// </summary>
		static IntPtr n_GetDevice (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.IPlayerInfo __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.IPlayerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Device);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getDevice, resolved against class_ref the first time Device is read.
		/// </summary>
		IntPtr id_getDevice;
		public string Device {
			get {
				if (id_getDevice == IntPtr.Zero)
					id_getDevice = JNIEnv.GetMethodID (class_ref, "getDevice", "()Ljava/lang/String;");
				// GetString converts the returned Java string and, with TransferLocalRef, frees
				// its local reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDevice), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/interface[@name='PlayerInfo']/method"
		static Delegate cb_getMaxBitrate;

#pragma warning disable 0169
		/// <summary>
		/// Lazily created delegate for getMaxBitrate, shared by all instances.
		/// </summary>
		static Delegate GetGetMaxBitrateHandler ()
		{
			if (cb_getMaxBitrate == null)
				cb_getMaxBitrate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxBitrate);
			return cb_getMaxBitrate;
		}

		/// <summary>
		/// The int result needs no conversion and is returned directly to Java.
		/// </summary>
		static int n_GetMaxBitrate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.IPlayerInfo __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.IPlayerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxBitrate;
		}
#pragma warning restore 0169

		IntPtr id_getMaxBitrate;
		public int MaxBitrate {
			get {
				if (id_getMaxBitrate == IntPtr.Zero)
					id_getMaxBitrate = JNIEnv.GetMethodID (class_ref, "getMaxBitrate", "()I");
				// Each read calls the Java method again; the value itself is never cached.
				return JNIEnv.CallIntMethod (Handle, id_getMaxBitrate);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/interface[@name='PlayerInfo']/method"
		static Delegate cb_getMaxHeight;

#pragma warning disable 0169
		/// <summary>
		/// Lazily created delegate for getMaxHeight, shared by all instances.
		/// </summary>
		static Delegate GetGetMaxHeightHandler ()
		{
			if (cb_getMaxHeight == null)
				cb_getMaxHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxHeight);
			return cb_getMaxHeight;
		}

		static int n_GetMaxHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.IPlayerInfo __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.IPlayerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxHeight;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getMaxHeight, looked up once per instance.
		/// </summary>
		IntPtr id_getMaxHeight;
		public int MaxHeight {
			get {
				if (id_getMaxHeight == IntPtr.Zero)
					id_getMaxHeight = JNIEnv.GetMethodID (class_ref, "getMaxHeight", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getMaxHeight);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/interface[@name='PlayerInfo']/method"
		static Delegate cb_getMaxWidth;

#pragma warning disable 0169
		/// <summary>
		/// Lazily created delegate for getMaxWidth, shared by all instances.
		/// </summary>
		static Delegate GetGetMaxWidthHandler ()
		{
			if (cb_getMaxWidth == null)
				cb_getMaxWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxWidth);
			return cb_getMaxWidth;
		}

		static int n_GetMaxWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.IPlayerInfo __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.IPlayerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxWidth;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getMaxWidth, looked up once per instance.
		/// </summary>
		IntPtr id_getMaxWidth;
		public int MaxWidth {
			get {
				if (id_getMaxWidth == IntPtr.Zero)
					id_getMaxWidth = JNIEnv.GetMethodID (class_ref, "getMaxWidth", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getMaxWidth);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/interface[@name='PlayerInfo']/method"
		static Delegate cb_getSupportedFormats;

#pragma warning disable 0169
		/// <summary>
		/// Delegate for getSupportedFormats, built on the first request.
		/// </summary>
		static Delegate GetGetSupportedFormatsHandler ()
		{
			if (cb_getSupportedFormats == null)
				cb_getSupportedFormats = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSupportedFormats);
			return cb_getSupportedFormats;
		}

		/// <summary>
		/// Converts the managed string collection into a handle to a Java set for the caller.
		/// </summary>
		static IntPtr n_GetSupportedFormats (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.IPlayerInfo __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.IPlayerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaSet<string>.ToLocalJniHandle (__this.SupportedFormats);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getSupportedFormats, looked up once per instance on the first read.
		/// </summary>
		IntPtr id_getSupportedFormats;
		public unsafe global::System.Collections.Generic.ICollection<string> SupportedFormats {
			get {
				if (id_getSupportedFormats == IntPtr.Zero)
					id_getSupportedFormats = JNIEnv.GetMethodID (class_ref, "getSupportedFormats", "()Ljava/util/Set;");
				// FromJniHandle presents the java.util.Set returned by Java as an
				// ICollection<string> and takes over its local reference.
				return JavaSet<string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSupportedFormats), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/interface[@name='PlayerInfo']/method"
		static Delegate cb_getSupportedProfiles;

#pragma warning disable 0169
		/// <summary>
		/// Delegate for getSupportedProfiles, built on the first request and reused.
		/// </summary>
		static Delegate GetGetSupportedProfilesHandler ()
		{
			if (cb_getSupportedProfiles == null)
				cb_getSupportedProfiles = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSupportedProfiles);
			return cb_getSupportedProfiles;
		}

		static IntPtr n_GetSupportedProfiles (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.IPlayerInfo __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.IPlayerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same conversion as for the formats: a managed string collection becomes a Java set
			// handle.
			return JavaSet<string>.ToLocalJniHandle (__this.SupportedProfiles);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getSupportedProfiles, looked up once per instance on the first read.
		/// </summary>
		IntPtr id_getSupportedProfiles;
		public unsafe global::System.Collections.Generic.ICollection<string> SupportedProfiles {
			get {
				if (id_getSupportedProfiles == IntPtr.Zero)
					id_getSupportedProfiles = JNIEnv.GetMethodID (class_ref, "getSupportedProfiles", "()Ljava/util/Set;");
				// The Java set is presented as ICollection<string>; each read makes a new JNI
				// call.
				return JavaSet<string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSupportedProfiles), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/interface[@name='PlayerInfo']/method"
		static Delegate cb_getUserAgent;

#pragma warning disable 0169
		/// <summary>
		/// Delegate for getUserAgent, created once and shared by all instances.
		/// </summary>
		static Delegate GetGetUserAgentHandler ()
		{
			if (cb_getUserAgent == null)
				cb_getUserAgent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserAgent);
			return cb_getUserAgent;
		}

		static IntPtr n_GetUserAgent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.IPlayerInfo __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.IPlayerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed user agent is copied into a new Java string for the caller.
			return JNIEnv.NewString (__this.UserAgent);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getUserAgent, looked up once per instance on the first read.
		/// </summary>
		IntPtr id_getUserAgent;
		public string UserAgent {
			get {
				if (id_getUserAgent == IntPtr.Zero)
					id_getUserAgent = JNIEnv.GetMethodID (class_ref, "getUserAgent", "()Ljava/lang/String;");
				// The Java string result is converted to a managed string and its local reference
				// freed.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getUserAgent), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Validates the handle, then keeps a global reference to the object's class for the method
		/// lookups above.
		/// </summary>
		public IPlayerInfoInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		public static new global::Com.Ooyala.Android.IPlayerInfo GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.IPlayerInfo> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException naming both classes when the object does not implement
		/// com.ooyala.android.PlayerInfo.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				        JNIEnv.GetClassNameFromInstance (handle), "com.ooyala.android.PlayerInfo"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference at most once, then lets the base drop the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IPlayerInfoInvoker); }
		}

	}

}

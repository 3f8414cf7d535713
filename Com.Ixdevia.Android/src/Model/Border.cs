/*
 * Wraps the Java class com/ixdevia/android/model/Border so managed code can read a border's ID,
 * name, message, logo fields, products and security questions through JNI. Each Java method ID is
 * looked up once on first use, cached in a static field, and reused for later calls. Reads go from
 * a managed property or method through JNIEnv calls into Java, and the result is converted back
 * into strings, lists, arrays or Product wrappers. The static Get…Handler methods and n_…
 * callbacks run the other way, so that Java code calling these methods on a managed subclass
 * reaches its managed overrides.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Ixdevia.Android.Model
{
	[Register ("com/ixdevia/android/model/Border", DoNotGenerateAcw = true)]
	public partial class Border : global::Java.Lang.Object
	{
		/// <summary>
		/// Global reference to the Java class, filled in by JNIEnv.FindClass on the first use of
		/// class_ref and then shared by every lookup in this type.
		/// </summary>
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Each cb_ field holds the delegate that a matching Get…Handler creates on its first call
		/// and returns from then on. Each id_ field holds the matching Java method ID, which stays
		/// IntPtr.Zero until first use.
		/// </summary>
		static Delegate cb_getID;
		static IntPtr id_getID;
		static Delegate cb_getLogoHeight;
		static IntPtr id_getLogoHeight;
		static Delegate cb_getLogoURL;
		static IntPtr id_getLogoURL;
		static Delegate cb_getLogoWidth;
		static IntPtr id_getLogoWidth;
		static Delegate cb_getMessage;
		static IntPtr id_getMessage;
		static Delegate cb_getName;
		static IntPtr id_getName;
		static Delegate cb_getProducts;
		static IntPtr id_getProducts;
		static IntPtr id_GetSecurityQuestionsFrom_Ljava_lang_String_;
		static Delegate cb_getProductWithID_Ljava_lang_String_;
		static IntPtr id_getProductWithID_Ljava_lang_String_;
		static Delegate cb_getProductsFrom_Ljava_lang_String_;
		static IntPtr id_getProductsFrom_Ljava_lang_String_;
		static Delegate cb_getSecurityQuestions;
		static IntPtr id_getSecurityQuestions;

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the base class whether this
		/// wrapper takes ownership of javaReference or leaves it with the caller.
		/// </summary>
		protected Border (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// FindClass only resolves the class when java_class_handle is still empty, so the name
		/// lookup happens once per process.
		/// </summary>
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/ixdevia/android/model/Border", ref java_class_handle); }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together decide how each wrapper call dispatches: an
		/// exact Border uses a normal virtual call, and a managed subclass uses a nonvirtual call
		/// against this class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (Border); }
		}

		public virtual string ID {
			[Register ("getID", "()Ljava/lang/String;", "GetGetIDHandler")]
			get {
				// The ID is cached only for the virtual path; the nonvirtual branch below looks up
				// its method ID again on every call.
				if (id_getID == IntPtr.Zero)
					id_getID = JNIEnv.GetMethodID (class_ref, "getID", "()Ljava/lang/String;");
				// A managed subclass that overrides ID is reached through its Java peer's getID,
				// which calls back into the override. Calling virtually from the base property
				// would land there again and recurse, so subclasses call Border.getID
				// nonvirtually.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getID), JniHandleOwnership.TransferLocalRef);
				// TransferLocalRef lets GetString release the local reference once it has copied
				// the Java string into a managed one.
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getID", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Named as the connector in the Register attribute on ID, so the runtime asks this method
		/// for the callback that Java's getID should invoke on subclass peers.
		/// </summary>
		static Delegate GetGetIDHandler ()
		{
			if (cb_getID == null)
				cb_getID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetID);
			return cb_getID;
		}

		static IntPtr n_GetID (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the reference passed in by Java with its caller, so getting the
			// managed peer does not take or free it.
			Com.Ixdevia.Android.Model.Border __this = global::Java.Lang.Object.GetObject<Com.Ixdevia.Android.Model.Border> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new Java string local reference, which Java then owns as the native
			// method's return value.
			return JNIEnv.NewString (__this.ID);
		}

		/// <summary>
		/// Follows the same lookup, dispatch and conversion steps as ID, only for getLogoHeight;
		/// the height comes back as a string, not a number.
		/// </summary>
		public virtual string LogoHeight {
			[Register ("getLogoHeight", "()Ljava/lang/String;", "GetGetLogoHeightHandler")]
			get {
				if (id_getLogoHeight == IntPtr.Zero)
					id_getLogoHeight = JNIEnv.GetMethodID (class_ref, "getLogoHeight", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getLogoHeight), JniHandleOwnership.TransferLocalRef);
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLogoHeight", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetLogoHeightHandler ()
		{
			if (cb_getLogoHeight == null)
				cb_getLogoHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLogoHeight);
			return cb_getLogoHeight;
		}

		static IntPtr n_GetLogoHeight (IntPtr jnienv, IntPtr native__this)
		{
			Com.Ixdevia.Android.Model.Border __this = global::Java.Lang.Object.GetObject<Com.Ixdevia.Android.Model.Border> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.LogoHeight);
		}

		/// <summary>
		/// Same pattern as ID, for getLogoURL.
		/// </summary>
		public virtual string LogoURL {
			[Register ("getLogoURL", "()Ljava/lang/String;", "GetGetLogoURLHandler")]
			get {
				if (id_getLogoURL == IntPtr.Zero)
					id_getLogoURL = JNIEnv.GetMethodID (class_ref, "getLogoURL", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getLogoURL), JniHandleOwnership.TransferLocalRef);
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLogoURL", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetLogoURLHandler ()
		{
			if (cb_getLogoURL == null)
				cb_getLogoURL = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLogoURL);
			return cb_getLogoURL;
		}

		static IntPtr n_GetLogoURL (IntPtr jnienv, IntPtr native__this)
		{
			Com.Ixdevia.Android.Model.Border __this = global::Java.Lang.Object.GetObject<Com.Ixdevia.Android.Model.Border> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.LogoURL);
		}

		/// <summary>
		/// Same pattern as ID, for getLogoWidth, which also returns a string.
		/// </summary>
		public virtual string LogoWidth {
			[Register ("getLogoWidth", "()Ljava/lang/String;", "GetGetLogoWidthHandler")]
			get {
				if (id_getLogoWidth == IntPtr.Zero)
					id_getLogoWidth = JNIEnv.GetMethodID (class_ref, "getLogoWidth", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getLogoWidth), JniHandleOwnership.TransferLocalRef);
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLogoWidth", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetLogoWidthHandler ()
		{
			if (cb_getLogoWidth == null)
				cb_getLogoWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLogoWidth);
			return cb_getLogoWidth;
		}

		static IntPtr n_GetLogoWidth (IntPtr jnienv, IntPtr native__this)
		{
			Com.Ixdevia.Android.Model.Border __this = global::Java.Lang.Object.GetObject<Com.Ixdevia.Android.Model.Border> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.LogoWidth);
		}

		/// <summary>
		/// Same pattern as ID, for getMessage.
		/// </summary>
		public virtual string Message {
			[Register ("getMessage", "()Ljava/lang/String;", "GetGetMessageHandler")]
			get {
				if (id_getMessage == IntPtr.Zero)
					id_getMessage = JNIEnv.GetMethodID (class_ref, "getMessage", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getMessage), JniHandleOwnership.TransferLocalRef);
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessage", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetMessageHandler ()
		{
			if (cb_getMessage == null)
				cb_getMessage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMessage);
			return cb_getMessage;
		}

		static IntPtr n_GetMessage (IntPtr jnienv, IntPtr native__this)
		{
			Com.Ixdevia.Android.Model.Border __this = global::Java.Lang.Object.GetObject<Com.Ixdevia.Android.Model.Border> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Message);
		}

		/// <summary>
		/// Same pattern as ID, for getName.
		/// </summary>
		public virtual string Name {
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				if (id_getName == IntPtr.Zero)
					id_getName = JNIEnv.GetMethodID (class_ref, "getName", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getName), JniHandleOwnership.TransferLocalRef);
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetName);
			return cb_getName;
		}

		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			Com.Ixdevia.Android.Model.Border __this = global::Java.Lang.Object.GetObject<Com.Ixdevia.Android.Model.Border> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Name);
		}

		/// <summary>
		/// The Java signature returns java.util.ArrayList, and the result is exposed to managed
		/// code as an IList of Product wrappers.
		/// </summary>
		public virtual IList<global::Com.Ixdevia.Android.Model.Product> Products {
			[Register ("getProducts", "()Ljava/util/ArrayList;", "GetGetProductsHandler")]
			get {
				if (id_getProducts == IntPtr.Zero)
					id_getProducts = JNIEnv.GetMethodID (class_ref, "getProducts", "()Ljava/util/ArrayList;");
				// FromJniHandle wraps the returned ArrayList in a JavaList and takes over the
				// local reference through TransferLocalRef.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaList<global::Com.Ixdevia.Android.Model.Product>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getProducts), JniHandleOwnership.TransferLocalRef);
				return global::Android.Runtime.JavaList<global::Com.Ixdevia.Android.Model.Product>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProducts", "()Ljava/util/ArrayList;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetProductsHandler ()
		{
			if (cb_getProducts == null)
				cb_getProducts = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProducts);
			return cb_getProducts;
		}

		static IntPtr n_GetProducts (IntPtr jnienv, IntPtr native__this)
		{
			Com.Ixdevia.Android.Model.Border __this = global::Java.Lang.Object.GetObject<Com.Ixdevia.Android.Model.Border> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed override's list back into a local Java list reference for the
			// calling Java code.
			return JavaList<global::Com.Ixdevia.Android.Model.Product>.ToLocalJniHandle (__this.Products);
		}

		[Register ("getProductWithID", "(Ljava/lang/String;)Lcom/ixdevia/android/model/Product;", "GetGetProductWithID_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Ixdevia.Android.Model.Product GetProductWithID (string p0)
		{
			if (id_getProductWithID_Ljava_lang_String_ == IntPtr.Zero)
				id_getProductWithID_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getProductWithID", "(Ljava/lang/String;)Lcom/ixdevia/android/model/Product;");
			// Creates a Java string local reference for the single argument; the finally block
			// deletes it whether the call returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The one-element JValue array lives on the stack and only has to last for the
				// duration of the JNI call below.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Ixdevia.Android.Model.Product> (JNIEnv.CallObjectMethod (Handle, id_getProductWithID_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return global::Java.Lang.Object.GetObject<global::Com.Ixdevia.Android.Model.Product> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProductWithID", "(Ljava/lang/String;)Lcom/ixdevia/android/model/Product;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetGetProductWithID_Ljava_lang_String_Handler ()
		{
			if (cb_getProductWithID_Ljava_lang_String_ == null)
				cb_getProductWithID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetProductWithID_Ljava_lang_String_);
			return cb_getProductWithID_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for Java calls to getProductWithID on a managed subclass. It converts the Java
		/// string argument, runs the managed override, and hands back the result as a local
		/// reference.
		/// </summary>
		static IntPtr n_GetProductWithID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Ixdevia.Android.Model.Border __this = global::Java.Lang.Object.GetObject<Com.Ixdevia.Android.Model.Border> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference belongs to the Java caller, so it is read with DoNotTransfer
			// and never deleted here.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetProductWithID (p0));
			return __ret;
		}

		/// <summary>
		/// Connector named in the Register attribute on GetProductsFrom; it wraps the void callback
		/// in an Action rather than a Func because nothing is returned.
		/// </summary>
		static Delegate GetGetProductsFrom_Ljava_lang_String_Handler ()
		{
			if (cb_getProductsFrom_Ljava_lang_String_ == null)
				cb_getProductsFrom_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetProductsFrom_Ljava_lang_String_);
			return cb_getProductsFrom_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs the managed GetProductsFrom for Java callers; any effect comes only from that call,
		/// since nothing is returned to Java.
		/// </summary>
		static void n_GetProductsFrom_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Ixdevia.Android.Model.Border __this = global::Java.Lang.Object.GetObject<Com.Ixdevia.Android.Model.Border> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetProductsFrom (p0);
		}

		[Register ("getProductsFrom", "(Ljava/lang/String;)V", "GetGetProductsFrom_Ljava_lang_String_Handler")]
		public virtual unsafe void GetProductsFrom (string p0)
		{
			if (id_getProductsFrom_Ljava_lang_String_ == IntPtr.Zero)
				id_getProductsFrom_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getProductsFrom", "(Ljava/lang/String;)V");
			// As in GetProductWithID, the argument's local reference is released in finally after
			// the void call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Uses the same choice as the other wrappers between a virtual call for an exact
				// Border and a nonvirtual call for subclasses, but with void variants since
				// getProductsFrom returns nothing.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_getProductsFrom_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProductsFrom", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// The empty connector string means no handler is registered, since a static Java method
		/// cannot be overridden by a subclass.
		/// </summary>
		[Register ("GetSecurityQuestionsFrom", "(Ljava/lang/String;)[Ljava/lang/String;", "")]
		public static unsafe string[] GetSecurityQuestionsFrom (string p0)
		{
			// A static method needs a static method ID, and the call below targets class_ref
			// directly rather than an instance Handle.
			if (id_GetSecurityQuestionsFrom_Ljava_lang_String_ == IntPtr.Zero)
				id_GetSecurityQuestionsFrom_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "GetSecurityQuestionsFrom", "(Ljava/lang/String;)[Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// GetArray copies the Java String[] into a new managed string array and, through
				// TransferLocalRef, takes over the array's local reference.
				return (string[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod (class_ref, id_GetSecurityQuestionsFrom_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("getSecurityQuestions", "()[Ljava/lang/String;", "GetGetSecurityQuestionsHandler")]
		public virtual string[] GetSecurityQuestions ()
		{
			if (id_getSecurityQuestions == IntPtr.Zero)
				id_getSecurityQuestions = JNIEnv.GetMethodID (class_ref, "getSecurityQuestions", "()[Ljava/lang/String;");
			// Same virtual or nonvirtual choice as the properties; each branch converts the Java
			// String[] result into a managed string[].
			if (GetType () == ThresholdType)
				return (string[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getSecurityQuestions), JniHandleOwnership.TransferLocalRef, typeof (string));
			return (string[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSecurityQuestions", "()[Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		static Delegate GetGetSecurityQuestionsHandler ()
		{
			if (cb_getSecurityQuestions == null)
				cb_getSecurityQuestions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSecurityQuestions);
			return cb_getSecurityQuestions;
		}

		/// <summary>
		/// Callback for Java calls to getSecurityQuestions on a managed subclass peer; NewArray
		/// copies the managed override's string array into a new Java array that is returned to the
		/// caller.
		/// </summary>
		static IntPtr n_GetSecurityQuestions (IntPtr jnienv, IntPtr native__this)
		{
			Com.Ixdevia.Android.Model.Border __this = global::Java.Lang.Object.GetObject<Com.Ixdevia.Android.Model.Border> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetSecurityQuestions ());
		}

	}
}

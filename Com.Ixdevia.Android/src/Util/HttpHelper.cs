/*
 * Lets managed code call the Java class com/ixdevia/android/util/HttpHelper through JNI. It covers
 * the static request helpers, the static GetInstance, ClientConnectionManager and HttpParams
 * getters, and the instance doHttpGet, doHttpPost and doHttpPut methods. Each member looks up its
 * JNI method ID once and keeps it in a static field. It then turns managed strings and lists into
 * Java local references, makes the call, frees those references and converts the Java result into
 * a managed value. The CookieStore getter and the three-argument methods are virtual. Calls into
 * Java pick virtual or nonvirtual dispatch by comparing GetType() with ThresholdType, and
 * registered connector handlers route Java calls back into managed overrides.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;

namespace Com.Ixdevia.Android.Util
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='HttpHelper']"
	[global::Android.Runtime.Register ("com/ixdevia/android/util/HttpHelper", DoNotGenerateAcw=true)]
	public partial class HttpHelper : global::Java.Lang.Object {
		/// <summary>
		/// Holds the JNI class reference once FindClass has found it. It stays zero until class_ref
		/// is first read; after that FindClass returns it without searching again.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Every JNI call in this class goes through this property. The class lookup therefore
		/// happens once, whichever member runs first.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ixdevia/android/util/HttpHelper", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let virtual members tell a plain HttpHelper from a
		/// managed subclass. For a plain HttpHelper, JNI calls dispatch virtually. For a subclass,
		/// they call HttpHelper's own Java method nonvirtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (HttpHelper); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists, such as the
		/// one Instance returns or native__this in the n_ callbacks. transfer says whether the
		/// wrapper takes over the incoming reference.
		/// </summary>
		protected HttpHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// ID of the Java no-argument constructor. It is filled on the first construction of an
		/// exact HttpHelper; subclass construction never uses it.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='HttpHelper']/constructor[@name='HttpHelper' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public HttpHelper () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means Java already created the object and is only attaching this
			// managed peer. Creating a second Java instance here would leave the peer bound to the
			// wrong object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs an instance of its own Java peer class. Creation
				// therefore goes by runtime type and the "()V" signature instead of through
				// HttpHelper's cached constructor ID.
				if (GetType () != typeof (HttpHelper)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// StartCreateInstance allocates the object and SetHandle binds it to this
					// wrapper. FinishCreateInstance then runs the "()V" constructor on that
					// handle.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// TransferLocalRef gives the wrapper ownership of the new local reference, so this
				// constructor deletes nothing itself.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Register names the Java field this constant mirrors. A C# const is copied into calling
		/// assemblies at compile time, so callers see a change only after they are rebuilt. 32768
		/// is 32 × 1024.
		/// </summary>
		[global::Android.Runtime.Register ("BUFFER_SIZE")]
		public const int BufferSize = 32768;

		static IntPtr id_GetClientConnectionManager;
		static Delegate cb_getCookieStore;
		/// <summary>
		/// Static getter. It resolves the Java static method once, calls it on class_ref and wraps
		/// the returned object as IClientConnectionManager. TransferLocalRef lets the wrapper take
		/// over the local reference the call produced.
		/// </summary>
		public static global::Org.Apache.Http.Conn.IClientConnectionManager ClientConnectionManager {
			[global::Android.Runtime.Register ("GetClientConnectionManager", "()Lorg/apache/http/conn/ClientConnectionManager;", "GetGetClientConnectionManagerHandler")]
			get {
				if (id_GetClientConnectionManager == IntPtr.Zero)
					id_GetClientConnectionManager = JNIEnv.GetStaticMethodID (class_ref, "GetClientConnectionManager", "()Lorg/apache/http/conn/ClientConnectionManager;");
				try {

					return global::Java.Lang.Object.GetObject<global::Org.Apache.Http.Conn.IClientConnectionManager> (JNIEnv.CallStaticObjectMethod  (class_ref, id_GetClientConnectionManager), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector named in the Register attribute on CookieStore; it supplies the delegate
		/// through which Java calls reach a managed override. Storing the delegate in a static
		/// field means it is built once and stays reachable while the type is loaded.
		/// </summary>
		static Delegate GetGetCookieStoreHandler ()
		{
			if (cb_getCookieStore == null)
				cb_getCookieStore = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCookieStore);
			return cb_getCookieStore;
		}

		/// <summary>
		/// Java-to-managed entry for getCookieStore. The JNI caller owns native__this, so it is
		/// wrapped with DoNotTransfer. The virtual CookieStore getter then runs, reaching any
		/// managed override, and its result goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetCookieStore (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ixdevia.Android.Util.HttpHelper __this = global::Java.Lang.Object.GetObject<global::Com.Ixdevia.Android.Util.HttpHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CookieStore);
		}

		/// <summary>
		/// ID of the Java getCookieStore instance method, resolved against class_ref on first use
		/// and used only on the exact-HttpHelper path.
		/// </summary>
		static IntPtr id_getCookieStore;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='HttpHelper']/method[@name='getCookieStore' and count(parameter)=0]"
		public virtual global::Org.Apache.Http.Client.ICookieStore CookieStore {
			[Register ("getCookieStore", "()Lorg/apache/http/client/CookieStore;", "GetGetCookieStoreHandler")]
			get {
				if (id_getCookieStore == IntPtr.Zero)
					id_getCookieStore = JNIEnv.GetMethodID (class_ref, "getCookieStore", "()Lorg/apache/http/client/CookieStore;");

				try {
					// For an exact HttpHelper the call is virtual. For a managed subclass, a
					// virtual call would reach the subclass's Java peer and route back through
					// n_GetCookieStore into the managed override. The call is therefore made
					// nonvirtually on ThresholdClass, and its method ID is looked up again each
					// time.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Org.Apache.Http.Client.ICookieStore> (JNIEnv.CallObjectMethod  (Handle, id_getCookieStore), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Org.Apache.Http.Client.ICookieStore> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCookieStore", "()Lorg/apache/http/client/CookieStore;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_GetHttpParams;
		/// <summary>
		/// Follows the same pattern as ClientConnectionManager: the Java static getter runs on
		/// class_ref and its result is wrapped as IHttpParams, which takes over the local
		/// reference.
		/// </summary>
		public static global::Org.Apache.Http.Params.IHttpParams HttpParams {
			[global::Android.Runtime.Register ("GetHttpParams", "()Lorg/apache/http/params/HttpParams;", "GetGetHttpParamsHandler")]
			get {
				if (id_GetHttpParams == IntPtr.Zero)
					id_GetHttpParams = JNIEnv.GetStaticMethodID (class_ref, "GetHttpParams", "()Lorg/apache/http/params/HttpParams;");
				try {

					return global::Java.Lang.Object.GetObject<global::Org.Apache.Http.Params.IHttpParams> (JNIEnv.CallStaticObjectMethod  (class_ref, id_GetHttpParams), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// The standard HTTPS (443) and HTTP (80) ports, mirrored from the Java fields named in
		/// Register. As consts they are compiled into callers.
		/// </summary>
		[global::Android.Runtime.Register ("HTTPS_PORT")]
		public const int HttpsPort = 443;

		[global::Android.Runtime.Register ("HTTP_PORT")]
		public const int HttpPort = 80;

		static IntPtr id_GetInstance;
		/// <summary>
		/// Wraps the object returned by Java's static GetInstance as HttpHelper. The runtime may
		/// reuse an existing wrapper for that Java object, or build one through the protected
		/// (IntPtr, JniHandleOwnership) constructor.
		/// </summary>
		public static global::Com.Ixdevia.Android.Util.HttpHelper Instance {
			[global::Android.Runtime.Register ("GetInstance", "()Lcom/ixdevia/android/util/HttpHelper;", "GetGetInstanceHandler")]
			get {
				if (id_GetInstance == IntPtr.Zero)
					id_GetInstance = JNIEnv.GetStaticMethodID (class_ref, "GetInstance", "()Lcom/ixdevia/android/util/HttpHelper;");
				try {

					return global::Java.Lang.Object.GetObject<global::Com.Ixdevia.Android.Util.HttpHelper> (JNIEnv.CallStaticObjectMethod  (class_ref, id_GetInstance), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Mirror the Java CONNECT_TIMEOUT and SOCKET_TIMEOUT fields; SocketTimeout (100000) is ten
		/// times ConnectTimeout (10000). Both are compile-time consts.
		/// </summary>
		[global::Android.Runtime.Register ("CONNECT_TIMEOUT")]
		public const int ConnectTimeout = 10000;

		[global::Android.Runtime.Register ("SOCKET_TIMEOUT")]
		public const int SocketTimeout = 100000;

		/// <summary>
		/// ID for the no-argument static DoHttpGet. The call returns a Java String, which GetString
		/// converts to a managed string while TransferLocalRef releases the local reference.
		/// </summary>
		static IntPtr id_DoHttpGet;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='HttpHelper']/method[@name='DoHttpGet' and count(parameter)=0]"
		[Register ("DoHttpGet", "()Ljava/lang/String;", "")]
		public static unsafe string DoHttpGet ()
		{
			if (id_DoHttpGet == IntPtr.Zero)
				id_DoHttpGet = JNIEnv.GetStaticMethodID (class_ref, "DoHttpGet", "()Ljava/lang/String;");
			try {
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (class_ref, id_DoHttpGet), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// ID for the single-list DoHttpGet. The single-list DoHttpPost and DoHttpPut below repeat
		/// every step of this method and differ only in the Java method name they resolve.
		/// </summary>
		static IntPtr id_DoHttpGet_Ljava_util_ArrayList_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='HttpHelper']/method[@name='DoHttpGet' and count(parameter)=1 and parameter[1][@type='java.util.ArrayList']]"
		public static unsafe string DoHttpGet (global::System.Collections.IList p0)
		{
			if (id_DoHttpGet_Ljava_util_ArrayList_ == IntPtr.Zero)
				id_DoHttpGet_Ljava_util_ArrayList_ = JNIEnv.GetStaticMethodID (class_ref, "DoHttpGet", "(Ljava/util/ArrayList;)Ljava/lang/String;");
			// Builds a local reference to a Java list for p0. It must stay alive until
			// CallStaticObjectMethod returns, which is why its deletion sits in the finally block.
			IntPtr native_p0 = JavaList<object>.ToLocalJniHandle (p0);
			try {
				// The JNI argument array lives on the stack for this call only. Its single slot
				// matches the (Ljava/util/ArrayList;) parameter in the signature.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __rsval = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_DoHttpGet_Ljava_util_ArrayList_, __args), JniHandleOwnership.TransferLocalRef);
				return __rsval;
			} finally {
				// The delete runs even if the Java call throws, and it is skipped when no list was
				// passed in.
				if (p0 != null)
					JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_DoHttpGet_Ljava_util_ArrayList_Ljava_util_ArrayList_;

		/// <summary>
		/// ID for the static DoHttpPost(ArrayList) overload. Argument handling and cleanup are the
		/// same as in the single-list DoHttpGet.
		/// </summary>
		static IntPtr id_DoHttpPost_Ljava_util_ArrayList_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='HttpHelper']/method[@name='DoHttpPost' and count(parameter)=1 and parameter[1][@type='java.util.ArrayList']]"
		public static unsafe string DoHttpPost (global::System.Collections.IList p0)
		{
			if (id_DoHttpPost_Ljava_util_ArrayList_ == IntPtr.Zero)
				id_DoHttpPost_Ljava_util_ArrayList_ = JNIEnv.GetStaticMethodID (class_ref, "DoHttpPost", "(Ljava/util/ArrayList;)Ljava/lang/String;");
			IntPtr native_p0 = JavaList<object>.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __rsval = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_DoHttpPost_Ljava_util_ArrayList_, __args), JniHandleOwnership.TransferLocalRef);
				return __rsval;
			} finally {
				if (p0 != null)
					JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_DoHttpPost_Ljava_util_ArrayList_Ljava_util_ArrayList_;

		/// <summary>
		/// ID for the static DoHttpPut(ArrayList) overload, handled exactly like the single-list
		/// DoHttpGet and DoHttpPost.
		/// </summary>
		static IntPtr id_DoHttpPut_Ljava_util_ArrayList_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='HttpHelper']/method[@name='DoHttpPut' and count(parameter)=1 and parameter[1][@type='java.util.ArrayList']]"
		public static unsafe string DoHttpPut (global::System.Collections.IList p0)
		{
			if (id_DoHttpPut_Ljava_util_ArrayList_ == IntPtr.Zero)
				id_DoHttpPut_Ljava_util_ArrayList_ = JNIEnv.GetStaticMethodID (class_ref, "DoHttpPut", "(Ljava/util/ArrayList;)Ljava/lang/String;");
			IntPtr native_p0 = JavaList<object>.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __rsval = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_DoHttpPut_Ljava_util_ArrayList_, __args), JniHandleOwnership.TransferLocalRef);
				return __rsval;
			} finally {
				if (p0 != null)
					JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_DoHttpPut_Ljava_util_ArrayList_Ljava_util_ArrayList_;

		/// <summary>
		/// Delegate and method-ID caches for the three-argument doHttpGet. The delegate is built
		/// lazily by the connector below; the ID serves the exact-HttpHelper dispatch path.
		/// </summary>
		static Delegate cb_doHttpGet_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_;
		static IntPtr id_doHttpGet_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='HttpHelper']/method[@name='doHttpGet' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.ArrayList'] and parameter[3][@type='java.util.ArrayList']]"
		[Register ("doHttpGet", "(Ljava/lang/String;Ljava/util/ArrayList;Ljava/util/ArrayList;)Ljava/lang/String;", "GetDoHttpGet_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_Handler")]
		public virtual unsafe string DoHttpGet (string p0, global::System.Collections.Generic.IList<global::Org.Apache.Http.Message.BasicNameValuePair> p1, global::System.Collections.Generic.IList<global::Org.Apache.Http.Message.BasicNameValuePair> p2)
		{
			if (id_doHttpGet_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_ == IntPtr.Zero)
				id_doHttpGet_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_ = JNIEnv.GetMethodID (class_ref, "doHttpGet", "(Ljava/lang/String;Ljava/util/ArrayList;Ljava/util/ArrayList;)Ljava/lang/String;");
			// All three arguments become Java local references: p0 a Java String, and p1 and p2
			// Java lists of BasicNameValuePair. Both lists are typed ArrayList in the signature,
			// so passing them in swapped order would not be caught at the JNI boundary.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JavaList<global::Org.Apache.Http.Message.BasicNameValuePair>.ToLocalJniHandle (p1);
			IntPtr native_p2 = global::Android.Runtime.JavaList<global::Org.Apache.Http.Message.BasicNameValuePair>.ToLocalJniHandle (p2);
			try {
				// Slot order must follow the Java signature: String, ArrayList, ArrayList.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				// Dispatch follows the same rule as CookieStore. On a subclass, the nonvirtual
				// branch lets a base call from a managed override reach HttpHelper's Java
				// doHttpGet instead of re-entering the override.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_doHttpGet_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "doHttpGet", "(Ljava/lang/String;Ljava/util/ArrayList;Ljava/util/ArrayList;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// All three argument references are freed whether the call returns or throws. The
				// returned String's own reference was already released by GetString through
				// TransferLocalRef.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Connector for doHttpGet. It wraps n_DoHttpGet_... in a delegate taking env, this and
		/// three arguments as IntPtr and returning the result handle, and creates it only once.
		/// </summary>
		static Delegate GetDoHttpGet_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_Handler ()
		{
			if (cb_doHttpGet_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_ == null)
				cb_doHttpGet_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_DoHttpGet_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_);
			return cb_doHttpGet_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_;
		}

		/// <summary>
		/// Entry point when Java calls doHttpGet on a managed subclass's peer. Each argument is
		/// converted with DoNotTransfer because the JNI caller still owns it. The managed virtual
		/// DoHttpGet then runs, and its string result becomes a new Java String local reference.
		/// </summary>
		static IntPtr n_DoHttpGet_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Ixdevia.Android.Util.HttpHelper __this = global::Java.Lang.Object.GetObject<global::Com.Ixdevia.Android.Util.HttpHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Org.Apache.Http.Message.BasicNameValuePair> p1 = global::Android.Runtime.JavaList<global::Org.Apache.Http.Message.BasicNameValuePair>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Org.Apache.Http.Message.BasicNameValuePair> p2 = global::Android.Runtime.JavaList<global::Org.Apache.Http.Message.BasicNameValuePair>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.DoHttpGet (p0, p1, p2));
			return __ret;
		}

		/// <summary>
		/// DoHttpPost copies DoHttpGet step for step, with the same argument marshalling, dispatch
		/// rule and cleanup. Only its cached ID, delegate, connector and Java method name differ.
		/// </summary>
		static Delegate cb_doHttpPost_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_;
		static IntPtr id_doHttpPost_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='HttpHelper']/method[@name='doHttpPost' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.ArrayList'] and parameter[3][@type='java.util.ArrayList']]"
		[Register ("doHttpPost", "(Ljava/lang/String;Ljava/util/ArrayList;Ljava/util/ArrayList;)Ljava/lang/String;", "GetDoHttpPost_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_Handler")]
		public virtual unsafe string DoHttpPost (string p0, global::System.Collections.Generic.IList<global::Org.Apache.Http.Message.BasicNameValuePair> p1, global::System.Collections.Generic.IList<global::Org.Apache.Http.Message.BasicNameValuePair> p2)
		{
			if (id_doHttpPost_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_ == IntPtr.Zero)
				id_doHttpPost_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_ = JNIEnv.GetMethodID (class_ref, "doHttpPost", "(Ljava/lang/String;Ljava/util/ArrayList;Ljava/util/ArrayList;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JavaList<global::Org.Apache.Http.Message.BasicNameValuePair>.ToLocalJniHandle (p1);
			IntPtr native_p2 = global::Android.Runtime.JavaList<global::Org.Apache.Http.Message.BasicNameValuePair>.ToLocalJniHandle (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_doHttpPost_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "doHttpPost", "(Ljava/lang/String;Ljava/util/ArrayList;Ljava/util/ArrayList;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Connector for doHttpPost; it builds the delegate for n_DoHttpPost_... on first request
		/// and returns the cached one afterward.
		/// </summary>
		static Delegate GetDoHttpPost_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_Handler ()
		{
			if (cb_doHttpPost_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_ == null)
				cb_doHttpPost_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_DoHttpPost_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_);
			return cb_doHttpPost_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_;
		}

		/// <summary>
		/// Java-to-managed entry for doHttpPost. It performs the same borrowed-reference
		/// conversions as the doHttpGet callback and ends in the managed virtual DoHttpPost.
		/// </summary>
		static IntPtr n_DoHttpPost_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Ixdevia.Android.Util.HttpHelper __this = global::Java.Lang.Object.GetObject<global::Com.Ixdevia.Android.Util.HttpHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Org.Apache.Http.Message.BasicNameValuePair> p1 = global::Android.Runtime.JavaList<global::Org.Apache.Http.Message.BasicNameValuePair>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Org.Apache.Http.Message.BasicNameValuePair> p2 = global::Android.Runtime.JavaList<global::Org.Apache.Http.Message.BasicNameValuePair>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.DoHttpPost (p0, p1, p2));
			return __ret;
		}

		/// <summary>
		/// DoHttpPut follows the DoHttpGet pattern, with its own cached ID, delegate and connector.
		/// </summary>
		static Delegate cb_doHttpPut_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_;
		static IntPtr id_doHttpPut_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='HttpHelper']/method[@name='doHttpPut' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.ArrayList'] and parameter[3][@type='java.util.ArrayList']]"
		[Register ("doHttpPut", "(Ljava/lang/String;Ljava/util/ArrayList;Ljava/util/ArrayList;)Ljava/lang/String;", "GetDoHttpPut_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_Handler")]
		public virtual unsafe string DoHttpPut (string p0, global::System.Collections.Generic.IList<global::Org.Apache.Http.Message.BasicNameValuePair> p1, global::System.Collections.Generic.IList<global::Org.Apache.Http.Message.BasicNameValuePair> p2)
		{
			if (id_doHttpPut_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_ == IntPtr.Zero)
				id_doHttpPut_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_ = JNIEnv.GetMethodID (class_ref, "doHttpPut", "(Ljava/lang/String;Ljava/util/ArrayList;Ljava/util/ArrayList;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JavaList<global::Org.Apache.Http.Message.BasicNameValuePair>.ToLocalJniHandle (p1);
			IntPtr native_p2 = global::Android.Runtime.JavaList<global::Org.Apache.Http.Message.BasicNameValuePair>.ToLocalJniHandle (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				// An exact HttpHelper calls doHttpPut virtually. A managed subclass calls
				// HttpHelper's Java doHttpPut nonvirtually, so an override calling base does not
				// come back to itself.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_doHttpPut_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "doHttpPut", "(Ljava/lang/String;Ljava/util/ArrayList;Ljava/util/ArrayList;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Connector for doHttpPut; it creates the delegate once and caches it in the static field
		/// above.
		/// </summary>
		static Delegate GetDoHttpPut_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_Handler ()
		{
			if (cb_doHttpPut_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_ == null)
				cb_doHttpPut_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_DoHttpPut_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_);
			return cb_doHttpPut_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_;
		}

		/// <summary>
		/// Java-to-managed entry for doHttpPut. It wraps the borrowed handles, calls the managed
		/// virtual DoHttpPut and returns its string as a new Java local reference.
		/// </summary>
		static IntPtr n_DoHttpPut_Ljava_lang_String_Ljava_util_ArrayList_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Ixdevia.Android.Util.HttpHelper __this = global::Java.Lang.Object.GetObject<global::Com.Ixdevia.Android.Util.HttpHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Org.Apache.Http.Message.BasicNameValuePair> p1 = global::Android.Runtime.JavaList<global::Org.Apache.Http.Message.BasicNameValuePair>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Org.Apache.Http.Message.BasicNameValuePair> p2 = global::Android.Runtime.JavaList<global::Org.Apache.Http.Message.BasicNameValuePair>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.DoHttpPut (p0, p1, p2));
			return __ret;
		}

	}
}

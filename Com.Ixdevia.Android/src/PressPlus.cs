/*
 * Exposes a Java client object to managed code. The static Instance getter obtains it, and its
 * instance members either read the active user, zone, border and products or send account, card,
 * address, subscription and tick requests to Java. Every member caches its Java method ID on first
 * use and calls it on Handle; because the class is sealed, every instance call is a plain virtual
 * JNI call. String arguments become Java strings whose local references are deleted in finally
 * blocks, and string results are converted to managed strings.
 */
using System;
using Android.Runtime;

namespace Com.Ixdevia.Android {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.ixdevia.android']/class[@name='PressPlus']"
	[global::Android.Runtime.Register ("com/ixdevia/android/PressPlus", DoNotGenerateAcw=true)]
	public sealed class PressPlus : global::Java.Lang.Object {

		/// <summary>
		/// FindClass fills this on the first class_ref read; Instance and every method ID lookup
		/// below depend on it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ixdevia/android/PressPlus", ref java_class_handle);
			}
		}

		/// <summary>
		/// Both threshold overrides report this class. The members here never read them, because
		/// the sealed class has no subclass case.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PressPlus); }
		}

		/// <summary>
		/// Internal, so code outside this assembly gets a PressPlus only through Instance, which
		/// wraps the reference that Java returns.
		/// </summary>
		internal PressPlus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Static method ID for getInstance, resolved once with GetStaticMethodID.
		/// </summary>
		static IntPtr id_getInstance;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/class[@name='PressPlus']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Ixdevia.Android.PressPlus Instance {
			[Register ("getInstance", "()Lcom/ixdevia/android/PressPlus;", "")]
			get {
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/ixdevia/android/PressPlus;");
				try {
					// Calls the static Java getInstance on the class rather than on an object, and
					// wraps the result. GetObject takes over the local reference; whether repeated
					// reads yield the same Java object is decided on the Java side.
					return global::Java.Lang.Object.GetObject<global::Com.Ixdevia.Android.PressPlus> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// ActiveBorder wraps the Java getActiveBorder result as a Border, taking over its local
		/// reference through GetObject.
		/// </summary>
		static IntPtr id_getActiveBorder;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/class[@name='PressPlus']/method[@name='getActiveBorder' and count(parameter)=0]"
		public unsafe global::Com.Ixdevia.Android.Model.Border ActiveBorder {
			[Register ("getActiveBorder", "()Lcom/ixdevia/android/model/Border;", "")]
			get {
				if (id_getActiveBorder == IntPtr.Zero)
					id_getActiveBorder = JNIEnv.GetMethodID (class_ref, "getActiveBorder", "()Lcom/ixdevia/android/model/Border;");
				try {
					return global::Java.Lang.Object.GetObject<global::Com.Ixdevia.Android.Model.Border> (JNIEnv.CallObjectMethod  (Handle, id_getActiveBorder), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// ActiveUserEmail, ActiveZoneID, CurrentLightboxMessage and ProductList share this shape:
		/// call the Java getter on Handle, then GetString converts the result and releases its
		/// local reference.
		/// </summary>
		static IntPtr id_getActiveUserEmail;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/class[@name='PressPlus']/method[@name='getActiveUserEmail' and count(parameter)=0]"
		public unsafe string ActiveUserEmail {
			[Register ("getActiveUserEmail", "()Ljava/lang/String;", "")]
			get {
				if (id_getActiveUserEmail == IntPtr.Zero)
					id_getActiveUserEmail = JNIEnv.GetMethodID (class_ref, "getActiveUserEmail", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getActiveUserEmail), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getActiveZoneID;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/class[@name='PressPlus']/method[@name='getActiveZoneID' and count(parameter)=0]"
		public unsafe string ActiveZoneID {
			[Register ("getActiveZoneID", "()Ljava/lang/String;", "")]
			get {
				if (id_getActiveZoneID == IntPtr.Zero)
					id_getActiveZoneID = JNIEnv.GetMethodID (class_ref, "getActiveZoneID", "()Ljava/lang/String;");
				try {
					// Converted to a managed string; GetString releases the local reference
					// returned by getActiveZoneID through TransferLocalRef.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getActiveZoneID), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getCurrentLightboxMessage;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/class[@name='PressPlus']/method[@name='getCurrentLightboxMessage' and count(parameter)=0]"
		public unsafe string CurrentLightboxMessage {
			[Register ("getCurrentLightboxMessage", "()Ljava/lang/String;", "")]
			get {
				if (id_getCurrentLightboxMessage == IntPtr.Zero)
					id_getCurrentLightboxMessage = JNIEnv.GetMethodID (class_ref, "getCurrentLightboxMessage", "()Ljava/lang/String;");
				try {
					// Reads the current lightbox message from Java on each access; nothing is
					// stored on the managed side.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCurrentLightboxMessage), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// CurrentUser wraps the Java result as a User. That User's properties then make their own
		/// JNI calls each time they are read.
		/// </summary>
		static IntPtr id_getCurrentUser;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/class[@name='PressPlus']/method[@name='getCurrentUser' and count(parameter)=0]"
		public unsafe global::Com.Ixdevia.Android.Model.User CurrentUser {
			[Register ("getCurrentUser", "()Lcom/ixdevia/android/model/User;", "")]
			get {
				if (id_getCurrentUser == IntPtr.Zero)
					id_getCurrentUser = JNIEnv.GetMethodID (class_ref, "getCurrentUser", "()Lcom/ixdevia/android/model/User;");
				try {
					return global::Java.Lang.Object.GetObject<global::Com.Ixdevia.Android.Model.User> (JNIEnv.CallObjectMethod  (Handle, id_getCurrentUser), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// hasActiveBorder and hasProducts have signature ()Z and return the Java boolean directly.
		/// </summary>
		static IntPtr id_hasActiveBorder;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/class[@name='PressPlus']/method[@name='hasActiveBorder' and count(parameter)=0]"
		public unsafe bool HasActiveBorder {
			[Register ("hasActiveBorder", "()Z", "")]
			get {
				if (id_hasActiveBorder == IntPtr.Zero)
					id_hasActiveBorder = JNIEnv.GetMethodID (class_ref, "hasActiveBorder", "()Z");
				try {
					// A direct virtual call; the Java boolean comes back as a C# bool.
					return JNIEnv.CallBooleanMethod  (Handle, id_hasActiveBorder);
				} finally {
				}
			}
		}

		static IntPtr id_hasProducts;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/class[@name='PressPlus']/method[@name='hasProducts' and count(parameter)=0]"
		public unsafe bool HasProducts {
			[Register ("hasProducts", "()Z", "")]
			get {
				if (id_hasProducts == IntPtr.Zero)
					id_hasProducts = JNIEnv.GetMethodID (class_ref, "hasProducts", "()Z");
				try {
					return JNIEnv.CallBooleanMethod  (Handle, id_hasProducts);
				} finally {
				}
			}
		}

		/// <summary>
		/// ProductList is declared as a single Java String, not a collection; the managed side
		/// converts it and does not parse it.
		/// </summary>
		static IntPtr id_getProductList;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/class[@name='PressPlus']/method[@name='getProductList' and count(parameter)=0]"
		public unsafe string ProductList {
			[Register ("getProductList", "()Ljava/lang/String;", "")]
			get {
				if (id_getProductList == IntPtr.Zero)
					id_getProductList = JNIEnv.GetMethodID (class_ref, "getProductList", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getProductList), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Method ID for addCard, keyed by its full signature: five String parameters returning
		/// String.
		/// </summary>
		static IntPtr id_addCard_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/class[@name='PressPlus']/method[@name='addCard' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String']]"
		[Register ("addCard", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe string AddCard (string p0, string p1, string p2, string p3, string p4)
		{
			// The method ID is resolved before any argument string is created, so a failed lookup
			// throws before any local references need cleaning up.
			if (id_addCard_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_addCard_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addCard", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
			// Each argument becomes a new Java string local reference before the call, from p0 to
			// p4, matching the parameter order of the Java method.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			try {
				// The five JValues sit on the stack and must follow the Java parameter order,
				// because JNI matches arguments by position only.
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (native_p3);
				__args [4] = new JValue (native_p4);
				// GetString converts the String result and takes over its local reference, so only
				// the argument references remain for finally to delete.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_addCard_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting each argument reference here keeps repeated calls from filling the
				// limited JNI local reference table, even when the call throws.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
				JNIEnv.DeleteLocalRef (native_p4);
			}
		}

		/// <summary>
		/// Same pattern as AddCard, with nine String arguments p0 to p8 passed in order and a
		/// String returned.
		/// </summary>
		static IntPtr id_addPrintAddress_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/class[@name='PressPlus']/method[@name='addPrintAddress' and count(parameter)=9 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.lang.String'] and parameter[8][@type='java.lang.String'] and parameter[9][@type='java.lang.String']]"
		[Register ("addPrintAddress", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe string AddPrintAddress (string p0, string p1, string p2, string p3, string p4, string p5, string p6, string p7, string p8)
		{
			if (id_addPrintAddress_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_addPrintAddress_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addPrintAddress", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			IntPtr native_p5 = JNIEnv.NewString (p5);
			IntPtr native_p6 = JNIEnv.NewString (p6);
			IntPtr native_p7 = JNIEnv.NewString (p7);
			IntPtr native_p8 = JNIEnv.NewString (p8);
			try {
				// Nine JValue slots, one per argument; a slot out of order would hand the Java
				// method the wrong string.
				JValue* __args = stackalloc JValue [9];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (native_p3);
				__args [4] = new JValue (native_p4);
				__args [5] = new JValue (native_p5);
				__args [6] = new JValue (native_p6);
				__args [7] = new JValue (native_p7);
				__args [8] = new JValue (native_p8);
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_addPrintAddress_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases all nine argument references after the call returns or throws.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
				JNIEnv.DeleteLocalRef (native_p4);
				JNIEnv.DeleteLocalRef (native_p5);
				JNIEnv.DeleteLocalRef (native_p6);
				JNIEnv.DeleteLocalRef (native_p7);
				JNIEnv.DeleteLocalRef (native_p8);
			}
		}

		/// <summary>
		/// authenticate takes two Strings and returns a String; p0 and p1 are passed in that order.
		/// </summary>
		static IntPtr id_authenticate_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/class[@name='PressPlus']/method[@name='authenticate' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("authenticate", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe string Authenticate (string p0, string p1)
		{
			if (id_authenticate_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_authenticate_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "authenticate", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// The Java String result is converted to a managed string, and its local reference
				// is released through TransferLocalRef.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_authenticate_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// createAccount takes seven Strings and returns a String, using the same create, call,
		/// delete sequence as AddCard.
		/// </summary>
		static IntPtr id_createAccount_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/class[@name='PressPlus']/method[@name='createAccount' and count(parameter)=7 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.lang.String']]"
		[Register ("createAccount", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe string CreateAccount (string p0, string p1, string p2, string p3, string p4, string p5, string p6)
		{
			if (id_createAccount_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_createAccount_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "createAccount", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			IntPtr native_p5 = JNIEnv.NewString (p5);
			IntPtr native_p6 = JNIEnv.NewString (p6);
			try {
				// Seven stack slots for p0 to p6, in the Java parameter order.
				JValue* __args = stackalloc JValue [7];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (native_p3);
				__args [4] = new JValue (native_p4);
				__args [5] = new JValue (native_p5);
				__args [6] = new JValue (native_p6);
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_createAccount_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
				JNIEnv.DeleteLocalRef (native_p4);
				JNIEnv.DeleteLocalRef (native_p5);
				JNIEnv.DeleteLocalRef (native_p6);
			}
		}

		/// <summary>
		/// getTickCountFor takes one String and returns a Java int, with signature
		/// (Ljava/lang/String;)I.
		/// </summary>
		static IntPtr id_getTickCountFor_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/class[@name='PressPlus']/method[@name='getTickCountFor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getTickCountFor", "(Ljava/lang/String;)I", "")]
		public unsafe int GetTickCountFor (string p0)
		{
			if (id_getTickCountFor_Ljava_lang_String_ == IntPtr.Zero)
				id_getTickCountFor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getTickCountFor", "(Ljava/lang/String;)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// CallIntMethod returns the int directly, so the argument string is the only local
				// reference to release.
				return JNIEnv.CallIntMethod  (Handle, id_getTickCountFor_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// logOut takes no arguments and returns nothing; the call just runs the Java method on
		/// Handle.
		/// </summary>
		static IntPtr id_logOut;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/class[@name='PressPlus']/method[@name='logOut' and count(parameter)=0]"
		[Register ("logOut", "()V", "")]
		public unsafe void LogOut ()
		{
			if (id_logOut == IntPtr.Zero)
				id_logOut = JNIEnv.GetMethodID (class_ref, "logOut", "()V");
			try {
				// Runs on the wrapped Java object. With no arguments, no local references are
				// created, so finally has nothing to release.
				JNIEnv.CallVoidMethod  (Handle, id_logOut);
			} finally {
			}
		}

		/// <summary>
		/// LoggedIn is a method rather than a property, but works like the boolean getters: one
		/// cached ID and one CallBooleanMethod on Handle.
		/// </summary>
		static IntPtr id_loggedIn;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/class[@name='PressPlus']/method[@name='loggedIn' and count(parameter)=0]"
		[Register ("loggedIn", "()Z", "")]
		public unsafe bool LoggedIn ()
		{
			if (id_loggedIn == IntPtr.Zero)
				id_loggedIn = JNIEnv.GetMethodID (class_ref, "loggedIn", "()Z");
			try {
				return JNIEnv.CallBooleanMethod  (Handle, id_loggedIn);
			} finally {
			}
		}

		/// <summary>
		/// setDelegate takes an object implementing the Java delegate interface. p0 is passed
		/// through its existing Java reference, so no local reference is created or deleted here.
		/// </summary>
		static IntPtr id_setDelegate_Lcom_ixdevia_android_IxdeViaDelegate_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/class[@name='PressPlus']/method[@name='setDelegate' and count(parameter)=1 and parameter[1][@type='com.ixdevia.android.IxdeViaDelegate']]"
		[Register ("setDelegate", "(Lcom/ixdevia/android/IxdeViaDelegate;)V", "")]
		public unsafe void SetDelegate (global::Com.Ixdevia.Android.IIxdeViaDelegate p0)
		{
			if (id_setDelegate_Lcom_ixdevia_android_IxdeViaDelegate_ == IntPtr.Zero)
				id_setDelegate_Lcom_ixdevia_android_IxdeViaDelegate_ = JNIEnv.GetMethodID (class_ref, "setDelegate", "(Lcom/ixdevia/android/IxdeViaDelegate;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_setDelegate_Lcom_ixdevia_android_IxdeViaDelegate_, __args);
			} finally {
			}
		}

		/// <summary>
		/// subscribe takes one String and returns a String; the argument reference is deleted in
		/// finally.
		/// </summary>
		static IntPtr id_subscribe_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/class[@name='PressPlus']/method[@name='subscribe' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("subscribe", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe string Subscribe (string p0)
		{
			if (id_subscribe_Ljava_lang_String_ == IntPtr.Zero)
				id_subscribe_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "subscribe", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The returned String is converted and its local reference released; the argument
				// reference is removed in finally.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_subscribe_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// tick takes an Activity and two Strings and returns nothing.
		/// </summary>
		static IntPtr id_tick_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/class[@name='PressPlus']/method[@name='tick' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("tick", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void Tick (global::Android.App.Activity p0, string p1, string p2)
		{
			if (id_tick_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_tick_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "tick", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;)V");
			// Only the two strings need new local references. The Activity is already a Java
			// object and enters slot 0 through its own reference, which is why finally deletes
			// only native_p1 and native_p2.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				// In order, the slots hold the Activity reference, native_p1 and native_p2,
				// matching the Java signature.
				JNIEnv.CallVoidMethod  (Handle, id_tick_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

	}
}

/*
 * Exposes a Java options object and its builder to managed code. Options reads two boolean flags
 * and two configuration objects through JNI. Builder creates the Java builder, forwards each
 * setter, and its Build call returns an Options wrapper. Every wrapped call checks whether the
 * managed object is exactly the bound type: if so, it makes a normal virtual Java call; otherwise
 * it calls the Java implementation non-virtually, so that a managed subclass's base call does not
 * re-enter its own override. The static n_ callbacks and their Get...Handler factories carry calls
 * from Java into managed overrides, and each Register attribute ties a member to its Java name,
 * signature and handler factory.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android.Configuration
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ooyala.android.configuration']/class[@name='Options']"
	[global::Android.Runtime.Register ("com/ooyala/android/configuration/Options", DoNotGenerateAcw=true)]
	public partial class Options : global::Java.Lang.Object, global::Com.Ooyala.Android.Configuration.IReadonlyOptionsInterface {

		/// <summary>
		/// Filled by FindClass on the first read of class_ref and reused on later reads, so the
		/// class lookup by name happens once.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java Options class, shared by all instances. That is why the method IDs
		/// below are static, unlike the per-instance IDs in the interface invoker, which resolve
		/// against each object's own runtime class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ooyala/android/configuration/Options", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the base class which Java class this binding targets. The getters call
		/// non-virtually on this class when the object is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Getters compare GetType() with this type: equality means an exact Options, anything else
		/// means a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Options); }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists; transfer says whether this wrapper
		/// takes over the given reference or only borrows it.
		/// </summary>
		protected Options (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Returns the same static delegate after the first call, so n_GetShowAdsControls is
		/// wrapped once and then reused.
		/// </summary>
		static Delegate GetGetShowAdsControlsHandler ()
		{
			if (cb_getShowAdsControls == null)
				cb_getShowAdsControls = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetShowAdsControls);
			return cb_getShowAdsControls;
		}

		/// <summary>
		/// Runs when Java calls getShowAdsControls on an object backed by a managed subclass. It
		/// finds the peer without owning the handle and returns the property, which may be the
		/// subclass's override.
		/// </summary>
		static bool n_GetShowAdsControls (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.Configuration.Options __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.Options> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShowAdsControls;
		}

		static Delegate cb_getShowAdsControls;
		static IntPtr id_getShowAdsControls;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.configuration']/class[@name='Options']/method[@name='getShowAdsControls' and count(parameter)=0]"
		public virtual unsafe bool ShowAdsControls {
			// Links the getter to the Java method getShowAdsControls with signature ()Z, and names
			// GetGetShowAdsControlsHandler as the factory the runtime uses to route Java calls to
			// a managed override.
			[Register ("getShowAdsControls", "()Z", "GetGetShowAdsControlsHandler")]
			get {
				// Cached in a static field, because class_ref is always the Options class.
				if (id_getShowAdsControls == IntPtr.Zero)
					id_getShowAdsControls = JNIEnv.GetMethodID (class_ref, "getShowAdsControls", "()Z");
				try {

					// An exact Options gets a virtual call. A managed subclass instead calls the
					// Options implementation non-virtually through ThresholdClass, so a base call
					// from an override reaches Java's code rather than coming back into the
					// override. This branch looks up the method ID on each call instead of using
					// the cached one.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_getShowAdsControls);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getShowAdsControls", "()Z"));
				} finally {
				}
			}
		}

		static Delegate GetGetShowCuePointsHandler ()
		{
			if (cb_getShowCuePoints == null)
				cb_getShowCuePoints = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetShowCuePoints);
			return cb_getShowCuePoints;
		}

		/// <summary>
		/// Java-to-managed path for getShowCuePoints; the peer is looked up without taking
		/// ownership of native__this.
		/// </summary>
		static bool n_GetShowCuePoints (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.Configuration.Options __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.Options> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShowCuePoints;
		}

		static Delegate cb_getShowCuePoints;
		static IntPtr id_getShowCuePoints;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.configuration']/class[@name='Options']/method[@name='getShowCuePoints' and count(parameter)=0]"
		public virtual unsafe bool ShowCuePoints {
			[Register ("getShowCuePoints", "()Z", "GetGetShowCuePointsHandler")]
			get {
				// The ID is looked up once, with the same no-argument boolean signature as
				// ShowAdsControls.
				if (id_getShowCuePoints == IntPtr.Zero)
					id_getShowCuePoints = JNIEnv.GetMethodID (class_ref, "getShowCuePoints", "()Z");
				try {

					// Same dispatch rule as ShowAdsControls: a virtual call for an exact Options,
					// a non-virtual call on ThresholdClass for a subclass.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_getShowCuePoints);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getShowCuePoints", "()Z"));
				} finally {
				}
			}
		}

		static Delegate GetGetTVRatingConfigurationHandler ()
		{
			if (cb_getTVRatingConfiguration == null)
				cb_getTVRatingConfiguration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTVRatingConfiguration);
			return cb_getTVRatingConfiguration;
		}

		/// <summary>
		/// Object results go back to Java as a local JNI handle made from the managed peer the
		/// property returns.
		/// </summary>
		static IntPtr n_GetTVRatingConfiguration (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.Configuration.Options __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.Options> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TVRatingConfiguration);
		}

		static Delegate cb_getTVRatingConfiguration;
		static IntPtr id_getTVRatingConfiguration;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.configuration']/class[@name='Options']/method[@name='getTVRatingConfiguration' and count(parameter)=0]"
		public virtual unsafe global::Com.Ooyala.Android.Configuration.FCCTVRatingConfiguration TVRatingConfiguration {
			[Register ("getTVRatingConfiguration", "()Lcom/ooyala/android/configuration/FCCTVRatingConfiguration;", "GetGetTVRatingConfigurationHandler")]
			get {
				// The signature ()L...FCCTVRatingConfiguration; means no arguments and an object
				// of that Java class as the result.
				if (id_getTVRatingConfiguration == IntPtr.Zero)
					id_getTVRatingConfiguration = JNIEnv.GetMethodID (class_ref, "getTVRatingConfiguration", "()Lcom/ooyala/android/configuration/FCCTVRatingConfiguration;");
				try {

					// The returned local reference is owned by the wrapper through
					// TransferLocalRef; a null Java result gives a null managed value.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.FCCTVRatingConfiguration> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getTVRatingConfiguration), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.FCCTVRatingConfiguration> (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getTVRatingConfiguration", "()Lcom/ooyala/android/configuration/FCCTVRatingConfiguration;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetVisualOnConfigurationHandler ()
		{
			if (cb_getVisualOnConfiguration == null)
				cb_getVisualOnConfiguration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVisualOnConfiguration);
			return cb_getVisualOnConfiguration;
		}

		/// <summary>
		/// Java-to-managed path for getVisualOnConfiguration; the override's result is returned as
		/// a local JNI handle.
		/// </summary>
		static IntPtr n_GetVisualOnConfiguration (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.Configuration.Options __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.Options> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.VisualOnConfiguration);
		}

		static Delegate cb_getVisualOnConfiguration;
		static IntPtr id_getVisualOnConfiguration;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.configuration']/class[@name='Options']/method[@name='getVisualOnConfiguration' and count(parameter)=0]"
		public virtual unsafe global::Com.Ooyala.Android.Configuration.VisualOnConfiguration VisualOnConfiguration {
			[Register ("getVisualOnConfiguration", "()Lcom/ooyala/android/configuration/VisualOnConfiguration;", "GetGetVisualOnConfigurationHandler")]
			get {
				if (id_getVisualOnConfiguration == IntPtr.Zero)
					id_getVisualOnConfiguration = JNIEnv.GetMethodID (class_ref, "getVisualOnConfiguration", "()Lcom/ooyala/android/configuration/VisualOnConfiguration;");
				try {

					// Same ownership and dispatch as TVRatingConfiguration, but with the
					// VisualOnConfiguration return type in the signature.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.VisualOnConfiguration> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getVisualOnConfiguration), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.VisualOnConfiguration> (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getVisualOnConfiguration", "()Lcom/ooyala/android/configuration/VisualOnConfiguration;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.ooyala.android.configuration']/class[@name='Options.Builder']"
		[global::Android.Runtime.Register ("com/ooyala/android/configuration/Options$Builder", DoNotGenerateAcw=true)]
		public partial class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Cached ID of the no-argument Java constructor, used only when the object is exactly
			/// a Builder.
			/// </summary>
			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ooyala.android.configuration']/class[@name='Options.Builder']/constructor[@name='Options.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Builder ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle here means a Java object is already bound to this peer, so
				// construction stops without creating a second one.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// A managed subclass needs an instance of the Java class registered for its
					// own type. StartCreateInstance therefore takes GetType() and the ()V
					// signature instead of the Builder constructor ID.
					if (GetType () != typeof (Builder)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
						// Creation is split in two: StartCreateInstance allocates the object,
						// SetHandle binds it to this peer, and FinishCreateInstance then runs the
						// Java constructor. This way the handle is already set when constructor
						// code runs.
						JNIEnv.FinishCreateInstance (Handle, "()V");
						return;
					}

					// For an exact Builder, the constructor ID is looked up once, by the name
					// <init> and the signature ()V.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}

			/// <summary>
			/// Separate class cache for the nested Java class. Inside Builder, these names refer to
			/// Options$Builder, not to the outer Options class_ref.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/ooyala/android/configuration/Options$Builder", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Builder); }
			}

			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static Delegate cb_build;
#pragma warning disable 0169
			/// <summary>
			/// Creates the n_Build delegate on first use; the runtime asks for it through the name
			/// given in the Register attribute on Build.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Called from Java on a managed subclass: returns the Options from the override as a
			/// local JNI handle.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Ooyala.Android.Configuration.Options.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.Options.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			static IntPtr id_build;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.configuration']/class[@name='Options.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/ooyala/android/configuration/Options;", "GetBuildHandler")]
			public virtual unsafe global::Com.Ooyala.Android.Configuration.Options Build ()
			{
				// The ID is resolved on Options$Builder and cached statically for all builders.
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/ooyala/android/configuration/Options;");
				try {

					// Wraps the Options object Java returns and gives the wrapper the local
					// reference; a subclass uses the non-virtual call on ThresholdClass.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.Options> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_build), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.Options> (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "build", "()Lcom/ooyala/android/configuration/Options;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setShowAdsControls_Z;
#pragma warning disable 0169
			static Delegate GetSetShowAdsControls_ZHandler ()
			{
				if (cb_setShowAdsControls_Z == null)
					cb_setShowAdsControls_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetShowAdsControls_Z);
				return cb_setShowAdsControls_Z;
			}

			/// <summary>
			/// Java passes the flag as a plain bool. The Builder the managed setter returns goes
			/// back as a local handle, so Java can keep chaining calls.
			/// </summary>
			static IntPtr n_SetShowAdsControls_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Ooyala.Android.Configuration.Options.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.Options.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetShowAdsControls (p0));
			}
#pragma warning restore 0169

			static IntPtr id_setShowAdsControls_Z;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.configuration']/class[@name='Options.Builder']/method[@name='setShowAdsControls' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setShowAdsControls", "(Z)Lcom/ooyala/android/configuration/Options$Builder;", "GetSetShowAdsControls_ZHandler")]
			public virtual unsafe global::Com.Ooyala.Android.Configuration.Options.Builder SetShowAdsControls (bool p0)
			{
				// Setter signatures take one argument, (Z) here for boolean, and return
				// Options$Builder; the ID is cached on the first call.
				if (id_setShowAdsControls_Z == IntPtr.Zero)
					id_setShowAdsControls_Z = JNIEnv.GetMethodID (class_ref, "setShowAdsControls", "(Z)Lcom/ooyala/android/configuration/Options$Builder;");
				try {
					// One stack-allocated JValue carries the single argument. It lives only for
					// this call, which is all JNI needs because it reads the value during the
					// call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					// Returns the Builder that the Java method hands back, wrapped, so calls can
					// be chained. Whether it is this same peer depends on what Java returns.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.Options.Builder> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_setShowAdsControls_Z, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.Options.Builder> (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "setShowAdsControls", "(Z)Lcom/ooyala/android/configuration/Options$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setShowCuePoints_Z;
#pragma warning disable 0169
			static Delegate GetSetShowCuePoints_ZHandler ()
			{
				if (cb_setShowCuePoints_Z == null)
					cb_setShowCuePoints_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetShowCuePoints_Z);
				return cb_setShowCuePoints_Z;
			}

			/// <summary>
			/// Java-to-managed path for setShowCuePoints; it returns the override's Builder as a
			/// local handle.
			/// </summary>
			static IntPtr n_SetShowCuePoints_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Ooyala.Android.Configuration.Options.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.Options.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetShowCuePoints (p0));
			}
#pragma warning restore 0169

			static IntPtr id_setShowCuePoints_Z;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.configuration']/class[@name='Options.Builder']/method[@name='setShowCuePoints' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setShowCuePoints", "(Z)Lcom/ooyala/android/configuration/Options$Builder;", "GetSetShowCuePoints_ZHandler")]
			public virtual unsafe global::Com.Ooyala.Android.Configuration.Options.Builder SetShowCuePoints (bool p0)
			{
				// Looked up once with the boolean-argument signature, like setShowAdsControls.
				if (id_setShowCuePoints_Z == IntPtr.Zero)
					id_setShowCuePoints_Z = JNIEnv.GetMethodID (class_ref, "setShowCuePoints", "(Z)Lcom/ooyala/android/configuration/Options$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					// Same dispatch as the other setters, with the single boolean argument passed
					// in __args.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.Options.Builder> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_setShowCuePoints_Z, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.Options.Builder> (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "setShowCuePoints", "(Z)Lcom/ooyala/android/configuration/Options$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setTVRatingConfiguration_Lcom_ooyala_android_configuration_FCCTVRatingConfiguration_;
#pragma warning disable 0169
			static Delegate GetSetTVRatingConfiguration_Lcom_ooyala_android_configuration_FCCTVRatingConfiguration_Handler ()
			{
				if (cb_setTVRatingConfiguration_Lcom_ooyala_android_configuration_FCCTVRatingConfiguration_ == null)
					cb_setTVRatingConfiguration_Lcom_ooyala_android_configuration_FCCTVRatingConfiguration_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetTVRatingConfiguration_Lcom_ooyala_android_configuration_FCCTVRatingConfiguration_);
				return cb_setTVRatingConfiguration_Lcom_ooyala_android_configuration_FCCTVRatingConfiguration_;
			}

			/// <summary>
			/// Both the builder and the argument are looked up without taking ownership, because
			/// these handles belong to the Java caller.
			/// </summary>
			static IntPtr n_SetTVRatingConfiguration_Lcom_ooyala_android_configuration_FCCTVRatingConfiguration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Ooyala.Android.Configuration.Options.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.Options.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Ooyala.Android.Configuration.FCCTVRatingConfiguration p0 = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.FCCTVRatingConfiguration> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Ooyala.Android.Configuration.Options.Builder __ret = __this.SetTVRatingConfiguration (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			static IntPtr id_setTVRatingConfiguration_Lcom_ooyala_android_configuration_FCCTVRatingConfiguration_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.configuration']/class[@name='Options.Builder']/method[@name='setTVRatingConfiguration' and count(parameter)=1 and parameter[1][@type='com.ooyala.android.configuration.FCCTVRatingConfiguration']]"
			[Register ("setTVRatingConfiguration", "(Lcom/ooyala/android/configuration/FCCTVRatingConfiguration;)Lcom/ooyala/android/configuration/Options$Builder;", "GetSetTVRatingConfiguration_Lcom_ooyala_android_configuration_FCCTVRatingConfiguration_Handler")]
			public virtual unsafe global::Com.Ooyala.Android.Configuration.Options.Builder SetTVRatingConfiguration (global::Com.Ooyala.Android.Configuration.FCCTVRatingConfiguration p0)
			{
				// The signature names the FCCTVRatingConfiguration Java class as the one argument
				// and Options$Builder as the result.
				if (id_setTVRatingConfiguration_Lcom_ooyala_android_configuration_FCCTVRatingConfiguration_ == IntPtr.Zero)
					id_setTVRatingConfiguration_Lcom_ooyala_android_configuration_FCCTVRatingConfiguration_ = JNIEnv.GetMethodID (class_ref, "setTVRatingConfiguration", "(Lcom/ooyala/android/configuration/FCCTVRatingConfiguration;)Lcom/ooyala/android/configuration/Options$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					// The JValue is built from the configuration wrapper, so Java receives that
					// object's reference.
					__args [0] = new JValue (p0);

					// The result is wrapped with TransferLocalRef; a managed subclass calls the
					// Java setter non-virtually on ThresholdClass.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.Options.Builder> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_setTVRatingConfiguration_Lcom_ooyala_android_configuration_FCCTVRatingConfiguration_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.Options.Builder> (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "setTVRatingConfiguration", "(Lcom/ooyala/android/configuration/FCCTVRatingConfiguration;)Lcom/ooyala/android/configuration/Options$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setVisualOnConfiguration_Lcom_ooyala_android_configuration_VisualOnConfiguration_;
#pragma warning disable 0169
			static Delegate GetSetVisualOnConfiguration_Lcom_ooyala_android_configuration_VisualOnConfiguration_Handler ()
			{
				if (cb_setVisualOnConfiguration_Lcom_ooyala_android_configuration_VisualOnConfiguration_ == null)
					cb_setVisualOnConfiguration_Lcom_ooyala_android_configuration_VisualOnConfiguration_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetVisualOnConfiguration_Lcom_ooyala_android_configuration_VisualOnConfiguration_);
				return cb_setVisualOnConfiguration_Lcom_ooyala_android_configuration_VisualOnConfiguration_;
			}

			/// <summary>
			/// Java-to-managed path for setVisualOnConfiguration; the argument is wrapped as a
			/// VisualOnConfiguration peer before the managed setter runs.
			/// </summary>
			static IntPtr n_SetVisualOnConfiguration_Lcom_ooyala_android_configuration_VisualOnConfiguration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Ooyala.Android.Configuration.Options.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.Options.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Ooyala.Android.Configuration.VisualOnConfiguration p0 = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.VisualOnConfiguration> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Ooyala.Android.Configuration.Options.Builder __ret = __this.SetVisualOnConfiguration (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			static IntPtr id_setVisualOnConfiguration_Lcom_ooyala_android_configuration_VisualOnConfiguration_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.configuration']/class[@name='Options.Builder']/method[@name='setVisualOnConfiguration' and count(parameter)=1 and parameter[1][@type='com.ooyala.android.configuration.VisualOnConfiguration']]"
			[Register ("setVisualOnConfiguration", "(Lcom/ooyala/android/configuration/VisualOnConfiguration;)Lcom/ooyala/android/configuration/Options$Builder;", "GetSetVisualOnConfiguration_Lcom_ooyala_android_configuration_VisualOnConfiguration_Handler")]
			public virtual unsafe global::Com.Ooyala.Android.Configuration.Options.Builder SetVisualOnConfiguration (global::Com.Ooyala.Android.Configuration.VisualOnConfiguration p0)
			{
				// Resolved once on Options$Builder, with a VisualOnConfiguration argument and a
				// Builder result.
				if (id_setVisualOnConfiguration_Lcom_ooyala_android_configuration_VisualOnConfiguration_ == IntPtr.Zero)
					id_setVisualOnConfiguration_Lcom_ooyala_android_configuration_VisualOnConfiguration_ = JNIEnv.GetMethodID (class_ref, "setVisualOnConfiguration", "(Lcom/ooyala/android/configuration/VisualOnConfiguration;)Lcom/ooyala/android/configuration/Options$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					// The single argument is passed by reference through one stack-allocated
					// JValue.
					__args [0] = new JValue (p0);

					// Same chained return as the other setters: the Java result is wrapped as a
					// Builder that owns the local reference.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.Options.Builder> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_setVisualOnConfiguration_Lcom_ooyala_android_configuration_VisualOnConfiguration_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.Options.Builder> (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "setVisualOnConfiguration", "(Lcom/ooyala/android/configuration/VisualOnConfiguration;)Lcom/ooyala/android/configuration/Options$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

		}

	}
}

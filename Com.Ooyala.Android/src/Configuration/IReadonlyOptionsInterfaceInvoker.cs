/*
 * Wraps a Java object that implements the read-only options interface, so managed code can read
 * its two flags and two configuration objects. The constructor first checks the handle's Java
 * type. It then keeps a global reference to the object's runtime class. Each getter looks up its
 * method ID on that class once, caches it in the instance and makes a virtual Java call. The
 * static n_ methods and their handler factories work in the other direction, letting Java read the
 * same values from a managed implementation. Dispose releases the class reference that the getters
 * resolve against.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android.Configuration
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ooyala.android.configuration']/interface[@name='ReadonlyOptionsInterface']"
	[global::Android.Runtime.Register ("com/ooyala/android/configuration/ReadonlyOptionsInterface", DoNotGenerateAcw=true)]
	internal class IReadonlyOptionsInterfaceInvoker : global::Java.Lang.Object, global::Com.Ooyala.Android.Configuration.IReadonlyOptionsInterface {
		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not to the interface.
		/// Method IDs are resolved against it. It is created in the constructor and released in
		/// Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Creates the delegate for n_GetShowAdsControls on the first request and returns the same
		/// cached static delegate after that, so all instances share one.
		/// </summary>
		static Delegate GetGetShowAdsControlsHandler ()
		{
			if (cb_getShowAdsControls == null)
				cb_getShowAdsControls = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetShowAdsControls);
			return cb_getShowAdsControls;
		}

		/// <summary>
		/// Called from Java: finds the managed peer for native__this without taking ownership of
		/// the handle, then returns its ShowAdsControls value.
		/// </summary>
		static bool n_GetShowAdsControls (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.Configuration.IReadonlyOptionsInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.IReadonlyOptionsInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShowAdsControls;
		}

		static Delegate cb_getShowAdsControls;
		/// <summary>
		/// Per-instance cache, because the ID comes from this instance's own runtime class; zero
		/// means it has not been looked up yet.
		/// </summary>
		IntPtr id_getShowAdsControls;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.configuration']/interface[@name='ReadonlyOptionsInterface']/method[@name='getShowAdsControls' and count(parameter)=0]"
		public unsafe bool ShowAdsControls {
			get {
				// The ID is looked up by name and by the signature ()Z, a no-argument method
				// returning boolean, on the first read only.
				if (id_getShowAdsControls == IntPtr.Zero)
					id_getShowAdsControls = JNIEnv.GetMethodID (class_ref, "getShowAdsControls", "()Z");
				return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_getShowAdsControls);
			}
		}

		static Delegate GetGetShowCuePointsHandler ()
		{
			if (cb_getShowCuePoints == null)
				cb_getShowCuePoints = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetShowCuePoints);
			return cb_getShowCuePoints;
		}

		static bool n_GetShowCuePoints (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.Configuration.IReadonlyOptionsInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.IReadonlyOptionsInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShowCuePoints;
		}

		static Delegate cb_getShowCuePoints;
		IntPtr id_getShowCuePoints;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.configuration']/interface[@name='ReadonlyOptionsInterface']/method[@name='getShowCuePoints' and count(parameter)=0]"
		public unsafe bool ShowCuePoints {
			get {
				if (id_getShowCuePoints == IntPtr.Zero)
					id_getShowCuePoints = JNIEnv.GetMethodID (class_ref, "getShowCuePoints", "()Z");
				return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_getShowCuePoints);
			}
		}

		static Delegate GetGetTVRatingConfigurationHandler ()
		{
			if (cb_getTVRatingConfiguration == null)
				cb_getTVRatingConfiguration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTVRatingConfiguration);
			return cb_getTVRatingConfiguration;
		}

		/// <summary>
		/// Same as the boolean callbacks, except that the result is turned into a local JNI handle,
		/// because Java expects an object reference back.
		/// </summary>
		static IntPtr n_GetTVRatingConfiguration (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.Configuration.IReadonlyOptionsInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.IReadonlyOptionsInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TVRatingConfiguration);
		}

		static Delegate cb_getTVRatingConfiguration;
		IntPtr id_getTVRatingConfiguration;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.configuration']/interface[@name='ReadonlyOptionsInterface']/method[@name='getTVRatingConfiguration' and count(parameter)=0]"
		public unsafe global::Com.Ooyala.Android.Configuration.FCCTVRatingConfiguration TVRatingConfiguration {
			get {
				if (id_getTVRatingConfiguration == IntPtr.Zero)
					id_getTVRatingConfiguration = JNIEnv.GetMethodID (class_ref, "getTVRatingConfiguration", "()Lcom/ooyala/android/configuration/FCCTVRatingConfiguration;");
				// TransferLocalRef hands the local reference returned by the call to the wrapper,
				// so this getter does not delete it itself.
				return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.FCCTVRatingConfiguration> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getTVRatingConfiguration), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetVisualOnConfigurationHandler ()
		{
			if (cb_getVisualOnConfiguration == null)
				cb_getVisualOnConfiguration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVisualOnConfiguration);
			return cb_getVisualOnConfiguration;
		}

		static IntPtr n_GetVisualOnConfiguration (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.Configuration.IReadonlyOptionsInterface __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.IReadonlyOptionsInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.VisualOnConfiguration);
		}

		static Delegate cb_getVisualOnConfiguration;
		IntPtr id_getVisualOnConfiguration;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.configuration']/interface[@name='ReadonlyOptionsInterface']/method[@name='getVisualOnConfiguration' and count(parameter)=0]"
		public unsafe global::Com.Ooyala.Android.Configuration.VisualOnConfiguration VisualOnConfiguration {
			get {
				if (id_getVisualOnConfiguration == IntPtr.Zero)
					id_getVisualOnConfiguration = JNIEnv.GetMethodID (class_ref, "getVisualOnConfiguration", "()Lcom/ooyala/android/configuration/VisualOnConfiguration;");
				return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.VisualOnConfiguration> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getVisualOnConfiguration), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Class reference for the interface itself, used only by Validate to test handles before
		/// the wrapper is built.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/ooyala/android/configuration/ReadonlyOptionsInterface");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IReadonlyOptionsInterfaceInvoker); }
		}

		/// <summary>
		/// Validate runs as the base constructor argument, so a handle of the wrong type is
		/// rejected before any wrapper state exists.
		/// </summary>
		public IReadonlyOptionsInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference that is only valid in the current JNI frame.
			// It is promoted to a global reference, and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Hides the inherited GetObject so that the peer comes back typed as the interface.
		/// </summary>
		public static new global::Com.Ooyala.Android.Configuration.IReadonlyOptionsInterface GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Configuration.IReadonlyOptionsInterface> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Example: a handle to an object whose class does not implement the interface fails
			// here, and the exception message names that class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.ooyala.android.configuration.ReadonlyOptionsInterface"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// class_ref is zeroed after release, so a second Dispose does not delete the same
			// global reference twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

	}
}

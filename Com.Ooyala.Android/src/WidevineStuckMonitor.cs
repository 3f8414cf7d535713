/*
 * Binds the Java WidevineStuckMonitor class, which implements Java's Observer interface and
 * reports to a listener through onFrozen. Destroy, Reset and Update forward to the Java object
 * through method IDs cached in static fields on first call. The nested IListener interface has two
 * managed sides. IListenerInvoker calls a Java listener from managed code and routes Java's
 * onFrozen into a managed implementation. IListenerImplementor is a Java peer that raises a .NET
 * EventHandler. VideoAtWallMsec reads and writes two fields of a small Java object: videoMsec, an
 * int, and wallMsec, a long.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.ooyala.android']/class[@name='WidevineStuckMonitor']"
	[global::Android.Runtime.RegisterAttribute ("com/ooyala/android/WidevineStuckMonitor", DoNotGenerateAcw=true)]
	public sealed partial class WidevineStuckMonitor : global::Java.Lang.Object, global::Java.Util.IObserver {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass stores the class it finds in java_class_handle, so later reads reuse
				// it.
				return JNIEnv.FindClass ("com/ooyala/android/WidevineStuckMonitor", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (WidevineStuckMonitor); }
		}

		/// <summary>
		/// Wraps an existing Java object; the transfer argument says whether this wrapper takes
		/// over the reference passed in.
		/// </summary>
		internal WidevineStuckMonitor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lcom_ooyala_android_OoyalaPlayer_Lcom_ooyala_android_player_Player_Lcom_ooyala_android_WidevineStuckMonitor_Listener_;
		static IntPtr id_update_Ljava_util_Observable_Ljava_lang_Object_;

		static IntPtr id_destroy;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android']/class[@name='WidevineStuckMonitor']/method[@name='destroy' and count(parameter)=0]"
		[Register ("destroy", "()V", "")]
		public void Destroy ()
		{
			// Because the class is sealed, a method ID taken from the bound class fits every
			// instance, so it is kept in a static field.
			if (id_destroy == IntPtr.Zero)
				id_destroy = JNIEnv.GetMethodID (class_ref, "destroy", "()V");
			try {
				JNIEnv.CallVoidMethod (Handle, id_destroy);
			} finally {
			}
		}

		static IntPtr id_reset;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android']/class[@name='WidevineStuckMonitor']/method[@name='reset' and count(parameter)=0]"
		[Register ("reset", "()V", "")]
		public void Reset ()
		{
			if (id_reset == IntPtr.Zero)
				id_reset = JNIEnv.GetMethodID (class_ref, "reset", "()V");
			try {
				JNIEnv.CallVoidMethod (Handle, id_reset);
			} finally {
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.ooyala.android']/class[@name='WidevineStuckMonitor']/interface[@name='WidevineStuckMonitor.Listener']"
		[Register ("com/ooyala/android/WidevineStuckMonitor$Listener", "", "Com.Ooyala.Android.WidevineStuckMonitor/IListenerInvoker")]
		public interface IListener : IJavaObject {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android']/class[@name='WidevineStuckMonitor']/interface[@name='WidevineStuckMonitor.Listener']/method[@name='onFrozen' and count(parameter)=0]"
			[Register ("onFrozen", "()V", "GetOnFrozenHandler:Com.Ooyala.Android.WidevineStuckMonitor/IListenerInvoker, belmeLia")]
			void OnFrozen ();
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.ooyala.android']/class[@name='WidevineStuckMonitor']/interface[@name='WidevineStuckMonitor.Listener']"
		[global::Android.Runtime.RegisterAttribute ("com/ooyala/android/WidevineStuckMonitor$Listener", DoNotGenerateAcw=true)]
		internal class IListenerInvoker : global::Java.Lang.Object, global::Com.Ooyala.Android.WidevineStuckMonitor.IListener {

			/// <summary>
			/// Resolved once, when the type is first used, and shared by every invoker; Validate
			/// checks handles against it.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/ooyala/android/WidevineStuckMonitor$Listener");
			IntPtr class_ref;

			public static global::Com.Ooyala.Android.WidevineStuckMonitor.IListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.WidevineStuckMonitor.IListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Throws InvalidCastException if the handle does not implement the listener
				// interface; because Validate supplies the base constructor argument, no wrapper
				// is created for such a handle.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.ooyala.android.WidevineStuckMonitor.Listener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				// Cleared so that a repeated Dispose does not delete the global reference again.
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Keeps a global reference to the object's own class, because the local reference
				// from GetObjectClass stops being valid once the current native call returns.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override Type ThresholdType {
				get { return typeof (IListenerInvoker); }
			}


			static Delegate cb_onFrozen;
#pragma warning disable 0169
			static Delegate GetOnFrozenHandler ()
			{
				// The delegate is created once and kept, so the same wrapper is returned on every
				// request.
				if (cb_onFrozen == null)
					cb_onFrozen = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnFrozen);
				return cb_onFrozen;
			}

			static void n_OnFrozen (IntPtr jnienv, IntPtr native__this)
			{
				// Java owns the reference to the listener object, so DoNotTransfer leaves it
				// alone; GetObject returns the managed object for that handle, and that object's
				// OnFrozen then runs.
				global::Com.Ooyala.Android.WidevineStuckMonitor.IListener __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.WidevineStuckMonitor.IListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.OnFrozen ();
			}
#pragma warning restore 0169

			IntPtr id_onFrozen;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android']/class[@name='WidevineStuckMonitor']/interface[@name='WidevineStuckMonitor.Listener']/method[@name='onFrozen' and count(parameter)=0]"
			public unsafe void OnFrozen ()
			{
				// Cached per instance rather than in a static field, because each invoker may wrap
				// a different implementing class.
				if (id_onFrozen == IntPtr.Zero)
					id_onFrozen = JNIEnv.GetMethodID (class_ref, "onFrozen", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onFrozen);
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.ooyala.android']/class[@name='WidevineStuckMonitor']/class[@name='WidevineStuckMonitor.VideoAtWallMsec']"
		[global::Android.Runtime.RegisterAttribute ("com/ooyala/android/WidevineStuckMonitor$VideoAtWallMsec", DoNotGenerateAcw=true)]
		public sealed class VideoAtWallMsec : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='WidevineStuckMonitor']/class[@name='WidevineStuckMonitor.VideoAtWallMsec']/field[@name='videoMsec']"
			[Register ("videoMsec")]
			public int VideoMsec {
				get {
					if (videoMsec_jfieldId == IntPtr.Zero)
						videoMsec_jfieldId = JNIEnv.GetFieldID (class_ref, "videoMsec", "I");
					return JNIEnv.GetIntField (Handle, videoMsec_jfieldId);
				}
				set {
					if (videoMsec_jfieldId == IntPtr.Zero)
						videoMsec_jfieldId = JNIEnv.GetFieldID (class_ref, "videoMsec", "I");
					try {
						JNIEnv.SetField (Handle, videoMsec_jfieldId, value);
					} finally {
					}
				}
			}
			/// <summary>
			/// Static because the class is sealed, so its field ID is the same for every instance.
			/// </summary>
			static IntPtr videoMsec_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='WidevineStuckMonitor']/class[@name='WidevineStuckMonitor.VideoAtWallMsec']/field[@name='wallMsec']"
			[Register ("wallMsec")]
			public unsafe long WallMsec {
				get {
					// The signature letter J means Java long, which matches the long property
					// type.
					if (wallMsec_jfieldId == IntPtr.Zero)
						wallMsec_jfieldId = JNIEnv.GetFieldID (class_ref, "wallMsec", "J");
					return JNIEnv.GetLongField (Handle, wallMsec_jfieldId);
				}
				set {
					if (wallMsec_jfieldId == IntPtr.Zero)
						wallMsec_jfieldId = JNIEnv.GetFieldID (class_ref, "wallMsec", "J");
					try {
						JNIEnv.SetField (Handle, wallMsec_jfieldId, value);
					} finally {
					}
				}
			}
			static IntPtr wallMsec_jfieldId;

			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/ooyala/android/WidevineStuckMonitor$VideoAtWallMsec", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override Type ThresholdType {
				get { return typeof (VideoAtWallMsec); }
			}

			internal VideoAtWallMsec (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_ctor_I;
		}

		[global::Android.Runtime.RegisterAttribute ("mono/com/ooyala/android/WidevineStuckMonitor_ListenerImplementor")]
		internal sealed class IListenerImplementor : global::Java.Lang.Object, global::Com.Ooyala.Android.WidevineStuckMonitor.IListener {

			/// <summary>
			/// Creates the Java peer by class name, then runs its no-argument constructor; the
			/// sender is stored only after the Java side exists.
			/// </summary>
			public IListenerImplementor (object sender) : base (JNIEnv.StartCreateInstance ("mono/com/ooyala/android/WidevineStuckMonitor_ListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
			{
				JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Object passed as the sender argument each time Handler is raised.
			/// </summary>
			object sender;

			public EventHandler Handler;

			public void OnFrozen ()
			{
				// Copying the handler to a local first means a handler removed on another thread
				// between the check and the call cannot become a null invocation.
				var __h = Handler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			/// <summary>
			/// Returns true when no handler is attached; passing a null value throws
			/// NullReferenceException.
			/// </summary>
			internal static bool __IsEmpty (IListenerImplementor value)
			{
				return value.Handler == null;
			}
		}


		[Register ("update", "(Ljava/util/Observable;Ljava/lang/Object;)V", "")]
		public unsafe void Update (global::Java.Util.Observable p0, global::Java.Lang.Object p1)
		{
			// The ID is cached in a static field on the first call, the same as in Destroy and
			// Reset.
			if (id_update_Ljava_util_Observable_Ljava_lang_Object_ == IntPtr.Zero)
				id_update_Ljava_util_Observable_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "update", "(Ljava/util/Observable;Ljava/lang/Object;)V");
			try {
				// The two arguments go into a stack buffer in the order of the Java signature: the
				// Observable first, then the Object.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod  (Handle, id_update_Ljava_util_Observable_Ljava_lang_Object_, __args);
			} finally {
			}
		}
	}
}

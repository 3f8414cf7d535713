/*
 * Wraps the Java layout class com/ooyala/android/OoyalaPlayerLayout as a FrameLayout subclass, so
 * managed code can create one and can read or replace its layout controller and read its player
 * frame. Each member looks up a JNI class, method or constructor ID once, caches it in a static
 * field, and then calls into Java through the object's Handle. The getLayoutController,
 * setLayoutController and getPlayerFrame calls also have static n_ entry points, which the runtime
 * finds by the handler names in the Register attributes. These entry points let Java calls on a
 * managed subclass run that subclass's overrides. A constructor must attach the Java instance to
 * this peer before anything else uses Handle.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ooyala.android']/class[@name='OoyalaPlayerLayout']"
	[global::Android.Runtime.Register ("com/ooyala/android/OoyalaPlayerLayout", DoNotGenerateAcw=true)]
	public partial class OoyalaPlayerLayout : global::Android.Widget.FrameLayout {
		/// <summary>
		/// Global class reference that the first FindClass call fills in and later calls reuse; it
		/// stays zero until class_ref is first read.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ooyala/android/OoyalaPlayerLayout", ref java_class_handle);
			}
		}

		/// <summary>
		/// The class whose methods are called non-virtually when this object is a managed subclass;
		/// see the GetType checks below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() to tell whether the runtime type is exactly this wrapper or a
		/// managed subclass of it.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (OoyalaPlayerLayout); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this peer takes over the JNI
		/// reference it is given.
		/// </summary>
		protected OoyalaPlayerLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached constructor IDs, one per Java constructor signature; each stays zero until its
		/// constructor first runs on this exact type.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		static IntPtr id_ctor_Landroid_content_Context_;
		public virtual unsafe global::Com.Ooyala.Android.UI.ILayoutController LayoutController {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android']/class[@name='OoyalaPlayerLayout']/method[@name='getLayoutController' and count(parameter)=0]"
			[Register ("getLayoutController", "()Lcom/ooyala/android/ui/LayoutController;", "GetGetLayoutControllerHandler")]
			get {
				// The method ID is looked up on class_ref once and reused, so later reads skip the
				// JNI search.
				if (id_getLayoutController == IntPtr.Zero)
					id_getLayoutController = JNIEnv.GetMethodID (class_ref, "getLayoutController", "()Lcom/ooyala/android/ui/LayoutController;");
				try {

					// On an exact OoyalaPlayerLayout the virtual call is correct. For a managed
					// subclass, the Java object is an instance of that subclass's own wrapper
					// class, whose getLayoutController routes back into managed code. A subclass
					// override that called base would then recurse, so the else branch calls the
					// Java implementation on ThresholdClass non-virtually. The returned local
					// reference becomes owned by GetObject.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.UI.ILayoutController> (JNIEnv.CallObjectMethod (Handle, id_getLayoutController), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.UI.ILayoutController> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLayoutController", "()Lcom/ooyala/android/ui/LayoutController;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setLayoutController", "(Lcom/ooyala/android/ui/LayoutController;)V", "GetSetLayoutController_Lcom_ooyala_android_ui_LayoutController_Handler")]
			set {
				// Uses the same one-time ID caching and the same exact-type versus subclass
				// dispatch as the getter.
				if (id_setLayoutController_Lcom_ooyala_android_ui_LayoutController_ == IntPtr.Zero)
					id_setLayoutController_Lcom_ooyala_android_ui_LayoutController_ = JNIEnv.GetMethodID (class_ref, "setLayoutController", "(Lcom/ooyala/android/ui/LayoutController;)V");
				try {
					// One-element argument array matching the (LayoutController)V signature; JNI
					// takes its arguments positionally.
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setLayoutController_Lcom_ooyala_android_ui_LayoutController_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLayoutController", "(Lcom/ooyala/android/ui/LayoutController;)V"), __args);
				} finally {
				}
			}
		}
		/// <summary>
		/// Holds the Java-to-managed getter callback, so the delegate is created only once and
		/// stays reachable for as long as Java may call it.
		/// </summary>
		static Delegate cb_getLayoutController;
		#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register attribute; the runtime calls it by that name to get the
		/// native callback, creating the delegate on the first request.
		/// </summary>
		static Delegate GetGetLayoutControllerHandler ()
		{
			if (cb_getLayoutController == null)
				cb_getLayoutController = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLayoutController);
			return cb_getLayoutController;
		}

		/// <summary>
		/// Runs when Java calls getLayoutController on a managed subclass. It finds the peer for
		/// native__this without taking Java's reference, reads the managed property so overrides
		/// apply, and returns a new local reference for Java to own.
		/// </summary>
		static IntPtr n_GetLayoutController (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.OoyalaPlayerLayout __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaPlayerLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.LayoutController);
		}
		#pragma warning restore 0169

		static Delegate cb_setLayoutController_Lcom_ooyala_android_ui_LayoutController_;
		#pragma warning disable 0169
		/// <summary>
		/// Same lazy creation as GetGetLayoutControllerHandler, here for the setter callback.
		/// </summary>
		static Delegate GetSetLayoutController_Lcom_ooyala_android_ui_LayoutController_Handler ()
		{
			if (cb_setLayoutController_Lcom_ooyala_android_ui_LayoutController_ == null)
				cb_setLayoutController_Lcom_ooyala_android_ui_LayoutController_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLayoutController_Lcom_ooyala_android_ui_LayoutController_);
			return cb_setLayoutController_Lcom_ooyala_android_ui_LayoutController_;
		}

		/// <summary>
		/// Java-to-managed setter. Both incoming references stay owned by the Java caller, hence
		/// DoNotTransfer. The managed LayoutController setter, or a subclass override of it,
		/// receives the wrapped controller.
		/// </summary>
		static void n_SetLayoutController_Lcom_ooyala_android_ui_LayoutController_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Ooyala.Android.OoyalaPlayerLayout __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaPlayerLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ooyala.Android.UI.ILayoutController p0 = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.UI.ILayoutController> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LayoutController = p0;
		}
		#pragma warning restore 0169

		static IntPtr id_getLayoutController;
		static IntPtr id_setLayoutController_Lcom_ooyala_android_ui_LayoutController_;
		/// <summary>
		/// Wraps the FrameLayout returned by the Java getPlayerFrame. It follows the same cached-ID
		/// and subclass dispatch pattern as LayoutController and has no setter.
		/// </summary>
		public virtual unsafe global::Android.Widget.FrameLayout PlayerFrame {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android']/class[@name='OoyalaPlayerLayout']/method[@name='getPlayerFrame' and count(parameter)=0]"
			[Register ("getPlayerFrame", "()Landroid/widget/FrameLayout;", "GetGetPlayerFrameHandler")]
			get {
				if (id_getPlayerFrame == IntPtr.Zero)
					id_getPlayerFrame = JNIEnv.GetMethodID (class_ref, "getPlayerFrame", "()Landroid/widget/FrameLayout;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.Widget.FrameLayout> (JNIEnv.CallObjectMethod (Handle, id_getPlayerFrame), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.Widget.FrameLayout> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPlayerFrame", "()Landroid/widget/FrameLayout;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		static Delegate cb_getPlayerFrame;
		#pragma warning disable 0169
		static Delegate GetGetPlayerFrameHandler ()
		{
			if (cb_getPlayerFrame == null)
				cb_getPlayerFrame = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPlayerFrame);
			return cb_getPlayerFrame;
		}

		/// <summary>
		/// Java-to-managed entry for getPlayerFrame, mirroring n_GetLayoutController.
		/// </summary>
		static IntPtr n_GetPlayerFrame (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.OoyalaPlayerLayout __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaPlayerLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PlayerFrame);
		}
		#pragma warning restore 0169



		static IntPtr id_getPlayerFrame;


		/// <summary>
		/// The base call makes a peer with no Java object yet. Handle is nonzero on entry only when
		/// a Java instance is already attached to this peer, and in that case no second Java object
		/// is created.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe OoyalaPlayerLayout (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The arguments live on the stack and are valid only for the JNI calls below.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// A managed subclass needs an instance of its own Java wrapper class, found from
				// GetType(), so that Java calls reach its overrides. Creation is split so that
				// SetHandle links this peer to the allocated object before FinishCreateInstance
				// runs the Java constructor. Callbacks made during construction can then find the
				// peer.
				if (GetType () != typeof (OoyalaPlayerLayout)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
					return;
				}

				// For the exact type, builds a plain com/ooyala/android/OoyalaPlayerLayout with
				// the cached constructor ID.
				if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Same creation steps as the Context constructor, with the AttributeSet passed as the
		/// second JNI argument.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe OoyalaPlayerLayout (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				if (GetType () != typeof (OoyalaPlayerLayout)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args);
					return;
				}

				if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Three-argument form; p2 goes to Java as an int in the third argument slot.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe OoyalaPlayerLayout (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1, int p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				if (GetType () != typeof (OoyalaPlayerLayout)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args);
					return;
				}

				if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args);
			} finally {
			}
		}
	}
}

/*
 * Lets managed code use a Java TextView that draws captions, and lets managed subclasses override
 * its Java methods. Each registered Java method has a JNI method ID used when managed code calls
 * into Java, a static n_ callback that Java invokes, and a Get...Handler that builds and caches
 * the delegate for that callback. The Register attributes pair each Java name and signature with
 * its handler, so Java calls on an instance with a managed override reach that override. Outgoing
 * calls from managed subclasses are made nonvirtually on the Java class, so they do not loop back
 * into the same override. The class handle, method IDs and delegates are static and are filled
 * lazily on first use.
 */
using System;
using Android.Runtime;
using Com.Ooyala.Android.Item;
using Android.Graphics;
using Java.Lang;

namespace Com.Ooyala.Android {
	[global::Android.Runtime.RegisterAttribute ("com/ooyala/android/ClosedCaptionsView", DoNotGenerateAcw = true)]
	public partial class ClosedCaptionsView : global::Android.Widget.TextView {
		/// <summary>
		/// Java class handle, filled lazily through class_ref and IntPtr.Zero until then.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Wraps an existing Java instance. transfer decides whether this wrapper takes over the
		/// given reference or leaves it with the caller.
		/// </summary>
		protected ClosedCaptionsView(IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
		}
		
		/// <summary>
		/// Every method-ID lookup below resolves against this handle, and ThresholdClass returns it
		/// for the nonvirtual calls made by subclasses.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// FindClass fills java_class_handle on the first call and returns the cached
				// handle afterwards.
				return JNIEnv.FindClass ("com/ooyala/android/ClosedCaptionsView", ref java_class_handle);
			}
		}
		
		/// <summary>
		/// ThresholdClass and ThresholdType mark where the binding ends. Any managed type other
		/// than ThresholdType counts as a subclass and must reach Java methods nonvirtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		/// <summary>
		/// Each outgoing call compares GetType() with this value. Only an instance whose runtime
		/// type is exactly ClosedCaptionsView takes the virtual path.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (ClosedCaptionsView); }
		}			

		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
		
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		
		static IntPtr id_ctor_Landroid_content_Context_;


		/// <summary>
		/// Each cb_ field holds the delegate that its Get...Handler creates on first request. Each
		/// id_ field is IntPtr.Zero until the first managed call of its method looks the ID up.
		/// </summary>
		static Delegate cb_getCaption;
		
		static Delegate cb_setCaption_Lcom_ooyala_android_item_Caption_;
		static IntPtr id_getCaption;
		static IntPtr id_setCaption_Lcom_ooyala_android_item_Caption_;
		
		static Delegate cb_getSplitTextAndUpdateFrame_Ljava_lang_String_;
		static IntPtr id_getSplitTextAndUpdateFrame_Ljava_lang_String_;
		
		static Delegate cb_initStyle;
		static IntPtr id_initStyle;
		
		static Delegate cb_onDraw_Landroid_graphics_Canvas_;
		static IntPtr id_onDraw_Landroid_graphics_Canvas_;
		
		static Delegate cb_paintOn_Ljava_lang_CharSequence_;
		static IntPtr id_paintOn_Ljava_lang_CharSequence_;
		
		static Delegate cb_setCaptionText_Ljava_lang_String_;
		static IntPtr id_setCaptionText_Ljava_lang_String_;
		
		static Delegate cb_setStyle_Lcom_ooyala_android_ClosedCaptionsStyle_;
		static IntPtr id_setStyle_Lcom_ooyala_android_ClosedCaptionsStyle_;
		
		static Delegate cb_updateBottomMargin;
		static IntPtr id_updateBottomMargin;
		
		static Delegate cb_updateEdgeStyle;
		static IntPtr id_updateEdgeStyle;

		static Delegate GetGetCaptionHandler ()
		{
			// The delegate is created once and kept in a static field, so the garbage collector
			// cannot reclaim it while Java holds its native entry point.
			if (cb_getCaption == null)
				cb_getCaption = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCaption);
			// Later requests return this same delegate instance.
			return cb_getCaption;
		}

		/// <summary>
		/// Java's getCaption lands here, and the result comes from the managed Caption getter,
		/// which may be a subclass override.
		/// </summary>
		static IntPtr n_GetCaption (IntPtr jnienv, IntPtr native__this)
		{
			// Java keeps ownership of the incoming references, hence DoNotTransfer: the wrapper
			// only borrows the handle for this callback.
			ClosedCaptionsView __this = global::Java.Lang.Object.GetObject<Com.Ooyala.Android.ClosedCaptionsView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java receives a new local reference to the managed Caption's peer. Java owns it once
			// the native method returns.
			return JNIEnv.ToLocalJniHandle (__this.Caption);
		}

		/// <summary>
		/// Named in the Register attribute on the Caption setter, so Java can find the callback for
		/// setCaption.
		/// </summary>
		static Delegate GetSetCaption_Lcom_ooyala_android_item_Caption_Handler ()
		{
			if (cb_setCaption_Lcom_ooyala_android_item_Caption_ == null)
				cb_setCaption_Lcom_ooyala_android_item_Caption_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCaption_Lcom_ooyala_android_item_Caption_);
			return cb_setCaption_Lcom_ooyala_android_item_Caption_;
		}

		/// <summary>
		/// Java's setCaption lands here with a borrowed reference to the Caption argument.
		/// </summary>
		static void n_SetCaption_Lcom_ooyala_android_item_Caption_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ClosedCaptionsView __this = global::Java.Lang.Object.GetObject<Com.Ooyala.Android.ClosedCaptionsView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the argument reference with Java, because the caller still owns
			// it after the callback.
			Com.Ooyala.Android.Item.Caption p0 = global::Java.Lang.Object.GetObject<Com.Ooyala.Android.Item.Caption> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Routes Java's setCaption to the managed Caption setter, so a managed override of the
			// property runs.
			__this.Caption = p0;
		}

		/// <summary>
		/// The getter and setter carry separate registrations, so Java's getCaption and setCaption
		/// can each reach a managed override separately.
		/// </summary>
		public virtual unsafe Com.Ooyala.Android.Item.Caption Caption {
			// Registration ties Java's getCaption to GetGetCaptionHandler, so Java callers reach a
			// managed override of this getter.
			[global::Android.Runtime.Register ("getCaption", "()Lcom/ooyala/android/item/Caption;", "GetGetCaptionHandler")]
			get {
				// The method ID is looked up on first use and cached for later calls.
				if (id_getCaption == IntPtr.Zero)
					id_getCaption = JNIEnv.GetMethodID (class_ref, "getCaption", "()Lcom/ooyala/android/item/Caption;");
				// Ownership of the local reference returned by Java passes to the managed Caption
				// through TransferLocalRef, so the wrapper releases it.
				try {

					// An exact ClosedCaptionsView makes a virtual Java call, so Java-side
					// overrides still apply. A managed subclass calls the Java implementation
					// nonvirtually instead. A virtual call there would dispatch back into the
					// managed override and recurse whenever that override calls base.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Com.Ooyala.Android.Item.Caption> (JNIEnv.CallObjectMethod  (Handle, id_getCaption), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<Com.Ooyala.Android.Item.Caption> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCaption", "()Lcom/ooyala/android/item/Caption;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Java's setCaption reaches a managed setter override through this registration.
			[global::Android.Runtime.Register ("setCaption", "(Lcom/ooyala/android/item/Caption;)V", "GetSetCaption_Lcom_ooyala_android_item_Caption_Handler")]
			set {
				if (id_setCaption_Lcom_ooyala_android_item_Caption_ == IntPtr.Zero)
					id_setCaption_Lcom_ooyala_android_item_Caption_ = JNIEnv.GetMethodID (class_ref, "setCaption", "(Lcom/ooyala/android/item/Caption;)V");
				try {
					// The argument array is built on the heap here. The other one-argument calls
					// use stackalloc, which is valid only until the method returns; that is enough
					// because Java finishes with the arguments before the call returns.
					JValue[] __args = new JValue [1];
					// The JValue carries the Caption's existing handle, so no new local reference
					// is made and the finally block has nothing to delete.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCaption_Lcom_ooyala_android_item_Caption_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCaption", "(Lcom/ooyala/android/item/Caption;)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Named in GetSplitTextAndUpdateFrame's Register attribute, so Java can find the callback
		/// for that method.
		/// </summary>
		static Delegate GetGetSplitTextAndUpdateFrame_Ljava_lang_String_Handler ()
		{
			if (cb_getSplitTextAndUpdateFrame_Ljava_lang_String_ == null)
				cb_getSplitTextAndUpdateFrame_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSplitTextAndUpdateFrame_Ljava_lang_String_);
			return cb_getSplitTextAndUpdateFrame_Ljava_lang_String_;
		}

		/// <summary>
		/// Java strings cross as references, so both the argument and the result are converted
		/// here.
		/// </summary>
		static IntPtr n_GetSplitTextAndUpdateFrame_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ClosedCaptionsView __this = global::Java.Lang.Object.GetObject<Com.Ooyala.Android.ClosedCaptionsView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A Java null arrives here as a null managed string.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed result goes back to Java as a newly created Java string.
			IntPtr __ret = JNIEnv.NewString (__this.GetSplitTextAndUpdateFrame (p0));
			// Java owns the returned string reference once this native method returns.
			return __ret;
		}

		/// <summary>
		/// Supplies Java with the callback for initStyle on first request.
		/// </summary>
		static Delegate GetInitStyleHandler ()
		{
			if (cb_initStyle == null)
				cb_initStyle = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InitStyle);
			return cb_initStyle;
		}

		static void n_InitStyle (IntPtr jnienv, IntPtr native__this)
		{
			ClosedCaptionsView __this = global::Java.Lang.Object.GetObject<Com.Ooyala.Android.ClosedCaptionsView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed InitStyle, which may be a subclass override.
			__this.InitStyle ();
		}

		/// <summary>
		/// A subclass overriding InitStyle is also called when Java invokes initStyle itself.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("initStyle", "()V", "GetInitStyleHandler")]
		public virtual unsafe void InitStyle ()
		{
			if (id_initStyle == IntPtr.Zero)
				id_initStyle = JNIEnv.GetMethodID (class_ref, "initStyle", "()V");
			try {

				// Same dispatch rule as the Caption getter. The nonvirtual path looks up its
				// method ID on every call instead of using the cached one.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_initStyle);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initStyle", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Supplies Java with the callback for onDraw, so drawing requests from the view system can
		/// reach a managed override.
		/// </summary>
		static Delegate GetOnDraw_Landroid_graphics_Canvas_Handler ()
		{
			if (cb_onDraw_Landroid_graphics_Canvas_ == null)
				cb_onDraw_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDraw_Landroid_graphics_Canvas_);
			return cb_onDraw_Landroid_graphics_Canvas_;
		}

		static void n_OnDraw_Landroid_graphics_Canvas_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The instance and the Canvas are borrowed from Java for the length of one draw.
			ClosedCaptionsView __this = global::Java.Lang.Object.GetObject<Com.Ooyala.Android.ClosedCaptionsView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Canvas p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_p0, JniHandleOwnership.DoNotTransfer);
			// If OnDraw is not overridden, this enters the OnDraw below, which calls the Java
			// onDraw of ClosedCaptionsView.
			__this.OnDraw (p0);
		}

		/// <summary>
		/// Supplies Java with the callback for paintOn.
		/// </summary>
		static Delegate GetPaintOn_Ljava_lang_CharSequence_Handler ()
		{
			if (cb_paintOn_Ljava_lang_CharSequence_ == null)
				cb_paintOn_Ljava_lang_CharSequence_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_PaintOn_Ljava_lang_CharSequence_);
			return cb_paintOn_Ljava_lang_CharSequence_;
		}

		static void n_PaintOn_Ljava_lang_CharSequence_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ClosedCaptionsView __this = global::Java.Lang.Object.GetObject<Com.Ooyala.Android.ClosedCaptionsView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument arrives as the Java CharSequence interface, not as a string, so it is
			// wrapped without converting its text.
			Java.Lang.ICharSequence p0 = global::Java.Lang.Object.GetObject<Java.Lang.ICharSequence> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PaintOn (p0);
		}

		/// <summary>
		/// A managed convenience overload with no Java registration. It converts the text and
		/// forwards it to the CharSequence overload.
		/// </summary>
		public void PaintOn (string p0)
		{
			// A null string stays null instead of being wrapped. The temporary Java string is
			// disposed right after the call, so its reference is not held until garbage
			// collection.
			var native_p0 = p0 == null ? null : new Java.Lang.String (p0);
			// The cast picks the CharSequence overload and avoids a call to this method again.
			PaintOn ((Java.Lang.ICharSequence) native_p0);
			if (native_p0 != null)
				native_p0.Dispose ();
		}

		/// <summary>
		/// Supplies Java with the callback for setCaptionText.
		/// </summary>
		static Delegate GetSetCaptionText_Ljava_lang_String_Handler ()
		{
			if (cb_setCaptionText_Ljava_lang_String_ == null)
				cb_setCaptionText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCaptionText_Ljava_lang_String_);
			return cb_setCaptionText_Ljava_lang_String_;
		}

		static void n_SetCaptionText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ClosedCaptionsView __this = global::Java.Lang.Object.GetObject<Com.Ooyala.Android.ClosedCaptionsView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string and leaves the Java reference with the
			// caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetCaptionText (p0);
		}

		/// <summary>
		/// Supplies Java with the callback for setStyle.
		/// </summary>
		static Delegate GetSetStyle_Lcom_ooyala_android_ClosedCaptionsStyle_Handler ()
		{
			if (cb_setStyle_Lcom_ooyala_android_ClosedCaptionsStyle_ == null)
				cb_setStyle_Lcom_ooyala_android_ClosedCaptionsStyle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetStyle_Lcom_ooyala_android_ClosedCaptionsStyle_);
			return cb_setStyle_Lcom_ooyala_android_ClosedCaptionsStyle_;
		}

		static void n_SetStyle_Lcom_ooyala_android_ClosedCaptionsStyle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ClosedCaptionsView __this = global::Java.Lang.Object.GetObject<Com.Ooyala.Android.ClosedCaptionsView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The ClosedCaptionsStyle is wrapped from a borrowed reference, as in the other
			// callbacks.
			Com.Ooyala.Android.ClosedCaptionsStyle p0 = global::Java.Lang.Object.GetObject<Com.Ooyala.Android.ClosedCaptionsStyle> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetStyle (p0);
		}

		/// <summary>
		/// Supplies Java with the callback for updateBottomMargin.
		/// </summary>
		static Delegate GetUpdateBottomMarginHandler ()
		{
			if (cb_updateBottomMargin == null)
				cb_updateBottomMargin = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UpdateBottomMargin);
			return cb_updateBottomMargin;
		}

		static void n_UpdateBottomMargin (IntPtr jnienv, IntPtr native__this)
		{
			ClosedCaptionsView __this = global::Java.Lang.Object.GetObject<Com.Ooyala.Android.ClosedCaptionsView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed UpdateBottomMargin, which may be a subclass override.
			__this.UpdateBottomMargin ();
		}

		[global::Android.Runtime.RegisterAttribute ("updateBottomMargin", "()V", "GetUpdateBottomMarginHandler")]
		public virtual unsafe void UpdateBottomMargin ()
		{
			if (id_updateBottomMargin == IntPtr.Zero)
				id_updateBottomMargin = JNIEnv.GetMethodID (class_ref, "updateBottomMargin", "()V");
			try {

				// Same dispatch rule as the Caption getter; only an exact ClosedCaptionsView uses
				// the cached method ID.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_updateBottomMargin);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateBottomMargin", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Supplies Java with the callback for updateEdgeStyle.
		/// </summary>
		static Delegate GetUpdateEdgeStyleHandler ()
		{
			if (cb_updateEdgeStyle == null)
				cb_updateEdgeStyle = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UpdateEdgeStyle);
			return cb_updateEdgeStyle;
		}

		static void n_UpdateEdgeStyle (IntPtr jnienv, IntPtr native__this)
		{
			ClosedCaptionsView __this = global::Java.Lang.Object.GetObject<Com.Ooyala.Android.ClosedCaptionsView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed UpdateEdgeStyle, which may be a subclass override.
			__this.UpdateEdgeStyle ();
		}

		[global::Android.Runtime.RegisterAttribute ("updateEdgeStyle", "()V", "GetUpdateEdgeStyleHandler")]
		public virtual unsafe void UpdateEdgeStyle ()
		{
			if (id_updateEdgeStyle == IntPtr.Zero)
				id_updateEdgeStyle = JNIEnv.GetMethodID (class_ref, "updateEdgeStyle", "()V");
			try {

				// Same dispatch rule as the Caption getter; only an exact ClosedCaptionsView uses
				// the cached method ID.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_updateEdgeStyle);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateEdgeStyle", "()V"));
			} finally {
			}
		}


		/// <summary>
		/// Hands the string to Java and copies the string it returns, releasing both Java
		/// references before returning.
		/// </summary>
		[global::Android.Runtime.Register ("getSplitTextAndUpdateFrame", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetSplitTextAndUpdateFrame_Ljava_lang_String_Handler")]
		public virtual unsafe string GetSplitTextAndUpdateFrame (string p0)
		{
			if (id_getSplitTextAndUpdateFrame_Ljava_lang_String_ == IntPtr.Zero)
				id_getSplitTextAndUpdateFrame_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getSplitTextAndUpdateFrame", "(Ljava/lang/String;)Ljava/lang/String;");
			// A new local reference is made here because Java methods take strings as references.
			// The finally block below releases it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The argument block lives on the stack, so it creates no garbage on each call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSplitTextAndUpdateFrame_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSplitTextAndUpdateFrame", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs on both success and a thrown Java exception, so the argument's local
				// reference never outlives the call.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Replaces TextView's managed OnDraw so that calls go to this Java class's onDraw and not
		/// straight to the framework TextView's.
		/// </summary>
		[global::Android.Runtime.Register ("onDraw", "(Landroid/graphics/Canvas;)V", "GetOnDraw_Landroid_graphics_Canvas_Handler")]
		protected override unsafe void OnDraw (global::Android.Graphics.Canvas p0)
		{
			if (id_onDraw_Landroid_graphics_Canvas_ == IntPtr.Zero)
				id_onDraw_Landroid_graphics_Canvas_ = JNIEnv.GetMethodID (class_ref, "onDraw", "(Landroid/graphics/Canvas;)V");
			try {
				// The Canvas is passed by its existing handle. The method creates no reference of
				// its own to delete.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onDraw_Landroid_graphics_Canvas_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDraw", "(Landroid/graphics/Canvas;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// The registered overload that Java calls and that the string overload above forwards to.
		/// </summary>
		[global::Android.Runtime.Register ("paintOn", "(Ljava/lang/CharSequence;)V", "GetPaintOn_Ljava_lang_CharSequence_Handler")]
		public virtual unsafe void PaintOn (global::Java.Lang.ICharSequence p0)
		{
			if (id_paintOn_Ljava_lang_CharSequence_ == IntPtr.Zero)
				id_paintOn_Ljava_lang_CharSequence_ = JNIEnv.GetMethodID (class_ref, "paintOn", "(Ljava/lang/CharSequence;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The CharSequence goes to Java as it is. A managed Java.Lang.String is passed by
				// its own handle.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_paintOn_Ljava_lang_CharSequence_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "paintOn", "(Ljava/lang/CharSequence;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Converts the text to a Java string for the call and deletes that reference in the
		/// finally block.
		/// </summary>
		[global::Android.Runtime.Register ("setCaptionText", "(Ljava/lang/String;)V", "GetSetCaptionText_Ljava_lang_String_Handler")]
		public virtual unsafe void SetCaptionText (string p0)
		{
			if (id_setCaptionText_Ljava_lang_String_ == IntPtr.Zero)
				id_setCaptionText_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCaptionText", "(Ljava/lang/String;)V");
			// Each call creates a fresh Java string, even for repeated text.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setCaptionText_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCaptionText", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Releases the argument string, as in GetSplitTextAndUpdateFrame, whether or not
				// the Java call threw.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// A subclass overriding SetStyle is also reached when Java calls setStyle itself.
		/// </summary>
		[global::Android.Runtime.Register ("setStyle", "(Lcom/ooyala/android/ClosedCaptionsStyle;)V", "GetSetStyle_Lcom_ooyala_android_ClosedCaptionsStyle_Handler")]
		public virtual unsafe void SetStyle (global::Com.Ooyala.Android.ClosedCaptionsStyle p0)
		{
			if (id_setStyle_Lcom_ooyala_android_ClosedCaptionsStyle_ == IntPtr.Zero)
				id_setStyle_Lcom_ooyala_android_ClosedCaptionsStyle_ = JNIEnv.GetMethodID (class_ref, "setStyle", "(Lcom/ooyala/android/ClosedCaptionsStyle;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The style object is passed by its existing handle, so no cleanup follows the
				// call.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setStyle_Lcom_ooyala_android_ClosedCaptionsStyle_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStyle", "(Lcom/ooyala/android/ClosedCaptionsStyle;)V"), __args);
			} finally {
			}
		}
	}
}

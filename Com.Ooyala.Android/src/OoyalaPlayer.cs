/*
 * Wraps the Java OoyalaPlayer, a java.util.Observable, so managed code can drive playback, query
 * position and state, and load content by embed code. Each member looks up its JNI method ID once
 * into a static field, then calls the Java method virtually for an exact OoyalaPlayer or
 * non-virtually against ThresholdClass for a managed subclass. Arguments go into a stack-allocated
 * JValue array, and the Java string made for the embed code is released after the call. The nested
 * State class wraps the Java OoyalaPlayer.State enum returned by GetState.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.ooyala.android']/class[@name='OoyalaPlayer']"
	[global::Android.Runtime.Register ("com/ooyala/android/OoyalaPlayer", DoNotGenerateAcw=true)]
	public class OoyalaPlayer : global::Java.Util.Observable {

		/// <summary>
		/// Holds the class reference once FindClass has resolved it; class_ref passes it by ref so
		/// the lookup is done once and reused.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ooyala/android/OoyalaPlayer", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (OoyalaPlayer); }
		}

		/// <summary>
		/// Runtime constructor for wrapping an existing Java player handle; transfer decides
		/// whether this wrapper owns the reference.
		/// </summary>
		protected OoyalaPlayer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getPlayheadTime;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android']/class[@name='OoyalaPlayer']/method[@name='getPlayheadTime' and count(parameter)=0]"
		public virtual unsafe int PlayheadTime {
			[Register ("getPlayheadTime", "()I", "")]
			get {
				if (id_getPlayheadTime == IntPtr.Zero)
					id_getPlayheadTime = JNIEnv.GetMethodID (class_ref, "getPlayheadTime", "()I");
				try {
					// For a managed subclass the call is non-virtual on ThresholdClass, so an
					// override of PlayheadTime that reads base.PlayheadTime reaches the Java
					// getter instead of looping back into itself.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getPlayheadTime);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPlayheadTime", "()I"));
				} finally {
				}
			}
		}

		static IntPtr id_getState;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android']/class[@name='OoyalaPlayer']/method[@name='getState' and count(parameter)=0]"
		[Register ("getState", "()Lcom/ooyala/android/OoyalaPlayer$State;", "")]
		public virtual unsafe global::Com.Ooyala.Android.OoyalaPlayer.State GetState ()
		{
			if (id_getState == IntPtr.Zero)
				id_getState = JNIEnv.GetMethodID (class_ref, "getState", "()Lcom/ooyala/android/OoyalaPlayer$State;");
			try {
				// GetObject wraps the returned State local reference and takes over its ownership.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaPlayer.State> (JNIEnv.CallObjectMethod  (Handle, id_getState), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaPlayer.State> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getState", "()Lcom/ooyala/android/OoyalaPlayer$State;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static IntPtr id_pause;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android']/class[@name='OoyalaPlayer']/method[@name='pause' and count(parameter)=0]"
		[Register ("pause", "()V", "")]
		public virtual unsafe void Pause ()
		{
			if (id_pause == IntPtr.Zero)
				id_pause = JNIEnv.GetMethodID (class_ref, "pause", "()V");
			try {
				// Void call with no arguments, so no JValue array is needed.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_pause);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "pause", "()V"));
			} finally {
			}
		}

		static IntPtr id_play;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android']/class[@name='OoyalaPlayer']/method[@name='play' and count(parameter)=0]"
		[Register ("play", "()V", "")]
		public virtual unsafe void Play ()
		{
			if (id_play == IntPtr.Zero)
				id_play = JNIEnv.GetMethodID (class_ref, "play", "()V");
			try {
				// Same dispatch split as Pause: subclasses reach the Java play() non-virtually.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_play);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "play", "()V"));
			} finally {
			}
		}

		static IntPtr id_seek_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android']/class[@name='OoyalaPlayer']/method[@name='seek' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("seek", "(I)V", "")]
		public virtual unsafe void Seek (int p0)
		{
			if (id_seek_I == IntPtr.Zero)
				id_seek_I = JNIEnv.GetMethodID (class_ref, "seek", "(I)V");
			try {
				// One-slot stack buffer holds the int argument for the JNI call and is freed when
				// the method returns; Seek(5000) passes 5000 as the single JValue.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_seek_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "seek", "(I)V"), __args);
			} finally {
			}
		}

		static IntPtr id_setEmbedCode_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android']/class[@name='OoyalaPlayer']/method[@name='setEmbedCode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setEmbedCode", "(Ljava/lang/String;)Z", "")]
		public virtual unsafe bool SetEmbedCode (string p0)
		{
			if (id_setEmbedCode_Ljava_lang_String_ == IntPtr.Zero)
				id_setEmbedCode_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setEmbedCode", "(Ljava/lang/String;)Z");
			// Converts the managed string to a Java string local reference before the call; it has
			// to outlive the call and is freed in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The Java boolean result of setEmbedCode comes back as bool.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_setEmbedCode_Ljava_lang_String_, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEmbedCode", "(Ljava/lang/String;)Z"), __args);
			} finally {
				// Releases the Java string even if the call throws, so repeated calls do not leak
				// local references.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Wrapper for the Java nested enum OoyalaPlayer$State; it binds no constants, so in this
		/// binding state values come from GetState.
		/// </summary>
		[global::Android.Runtime.Register ("com/ooyala/android/OoyalaPlayer$State", DoNotGenerateAcw=true)]
		public sealed class State : global::Java.Lang.Enum {
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/ooyala/android/OoyalaPlayer$State", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (global::Com.Ooyala.Android.OoyalaPlayer.State); }
			}

			/// <summary>
			/// Internal constructor used when GetObject wraps a State handle from Java.
			/// </summary>
			internal State (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

	}
}

/*
 * Exposes the Java MoviePlayer class to managed code and lets managed subclasses override its Java
 * methods. Each outward member looks up a JNI method or field ID on first use, keeps it in a
 * static, and then calls through the object's Handle. It makes a virtual call when the runtime
 * type is exactly MoviePlayer and a nonvirtual call on ThresholdClass otherwise. In the other
 * direction, each Get...Handler method named in a Register attribute wraps a static n_ method in a
 * delegate so Java can call the managed override, and that n_ method finds the managed wrapper and
 * forwards the arguments. class_ref and java_class_handle are shared by every member, and Handle
 * must be set by a constructor before any member is used.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Com.Ooyala.Android.Player {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ooyala.android.player']/class[@name='MoviePlayer']"
	[global::Android.Runtime.Register ("com/ooyala/android/player/MoviePlayer", DoNotGenerateAcw=true)]
	public partial class MoviePlayer : global::Com.Ooyala.Android.Player.Player, global::Java.Util.IObserver {
		/// <summary>
		/// Mirrors the Java constant registered under this name; as a C# const its value is
		/// compiled into managed callers, so they only see a change after they are rebuilt.
		/// </summary>
		[global::Android.Runtime.Register ("DRM_TENENT_PATH")]
		protected const  string DrmTenentPath = (string) "/sas/drm2/%s/%s/%s/%s";

		/// <summary>
		/// JNI field ID for the Java boolean _seekable, resolved on first access by either accessor
		/// and reused afterward; zero means not yet resolved.
		/// </summary>
		static IntPtr _seekable_jfieldId;

		/// <summary>
		/// Reference slot passed by ref to JNIEnv.FindClass on each class_ref read, so the Java
		/// class lookup is shared by all members of this class.
		/// </summary>
		internal static   IntPtr java_class_handle;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android.player']/class[@name='MoviePlayer']/field[@name='_seekable']"
		[global::Android.Runtime.Register ("_seekable")]
		protected  bool Seekable {
			// Reads the Java field directly with the JNI "Z" (boolean) signature, so no Java
			// method runs and a managed SetSeekable override is not consulted.
			get {
				if (_seekable_jfieldId == IntPtr.Zero)
					_seekable_jfieldId = JNIEnv.GetFieldID (class_ref, "_seekable", "Z");
				return JNIEnv.GetBooleanField (Handle, _seekable_jfieldId);
			}
			// Stores straight into the field without calling setSeekable, so nothing that Java
			// method would do beyond storing the flag happens here.
			set {
				if (_seekable_jfieldId == IntPtr.Zero)
					_seekable_jfieldId = JNIEnv.GetFieldID (class_ref, "_seekable", "Z");
				try {
				JNIEnv.SetField (Handle, _seekable_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Marked new so it hides the base class's class_ref; base members keep resolving IDs on
		/// their own Java class while this class resolves on MoviePlayer.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ooyala/android/player/MoviePlayer", ref java_class_handle);
			}
		}

		/// <summary>
		/// Java class used for nonvirtual calls when a managed subclass is the runtime type, so
		/// MoviePlayer's Java code runs instead of dispatching back into the subclass override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every call; equality means no managed subclass is involved
		/// and a plain virtual Java call is enough.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (MoviePlayer); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells the base whether this wrapper takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected MoviePlayer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached ID of the Java no-argument constructor, used only when the runtime type is
		/// exactly MoviePlayer.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ooyala.android.player']/class[@name='MoviePlayer']/constructor[@name='MoviePlayer' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public MoviePlayer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already bound to this wrapper, so no second
			// Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass has its own Java peer class, so the instance is created from
				// GetType() with the "()V" signature rather than with MoviePlayer's constructor
				// ID.
				if (GetType () != typeof (MoviePlayer)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Creation is split: StartCreateInstance allocates the object and SetHandle binds
				// it to this wrapper before FinishCreateInstance runs the Java constructor, so
				// callbacks made during construction can reach this managed object.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Created once and reused; holding it in a static keeps the delegate handed to JNI from
		/// being collected.
		/// </summary>
		static Delegate cb_getBasePlayer;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the BasePlayer getter; the runtime asks for it when a
		/// managed subclass overrides BasePlayer, binding Java's getBasePlayer to n_GetBasePlayer.
		/// </summary>
		static Delegate GetGetBasePlayerHandler ()
		{
			if (cb_getBasePlayer == null)
				cb_getBasePlayer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBasePlayer);
			return cb_getBasePlayer;
		}

		/// <summary>
		/// Entry point from Java: finds the managed wrapper without taking ownership of the
		/// caller's reference, reads the managed BasePlayer, and returns it as a new local JNI
		/// reference for Java.
		/// </summary>
		static IntPtr n_GetBasePlayer (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.Player.MoviePlayer __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Player.MoviePlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BasePlayer);
		}
#pragma warning restore 0169

		static Delegate cb_setBasePlayer_Lcom_ooyala_android_player_StreamPlayer_;
#pragma warning disable 0169
		static Delegate GetSetBasePlayer_Lcom_ooyala_android_player_StreamPlayer_Handler ()
		{
			if (cb_setBasePlayer_Lcom_ooyala_android_player_StreamPlayer_ == null)
				cb_setBasePlayer_Lcom_ooyala_android_player_StreamPlayer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBasePlayer_Lcom_ooyala_android_player_StreamPlayer_);
			return cb_setBasePlayer_Lcom_ooyala_android_player_StreamPlayer_;
		}

		/// <summary>
		/// Bridge for the one-argument setBasePlayer; both incoming references belong to the Java
		/// caller, hence DoNotTransfer for each.
		/// </summary>
		static void n_SetBasePlayer_Lcom_ooyala_android_player_StreamPlayer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Ooyala.Android.Player.MoviePlayer __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Player.MoviePlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ooyala.Android.Player.StreamPlayer p0 = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Player.StreamPlayer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.BasePlayer = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Lazily resolved IDs for the BasePlayer getter and setter, shared by all instances.
		/// </summary>
		static IntPtr id_getBasePlayer;
		static IntPtr id_setBasePlayer_Lcom_ooyala_android_player_StreamPlayer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.player']/class[@name='MoviePlayer']/method[@name='getBasePlayer' and count(parameter)=0]"
		public virtual  unsafe global::Com.Ooyala.Android.Player.StreamPlayer BasePlayer {
			[global::Android.Runtime.Register ("getBasePlayer", "()Lcom/ooyala/android/player/StreamPlayer;", "GetGetBasePlayerHandler")]
			get {
				if (id_getBasePlayer == IntPtr.Zero)
					id_getBasePlayer = JNIEnv.GetMethodID (class_ref, "getBasePlayer", "()Lcom/ooyala/android/player/StreamPlayer;");
				try {
					// Example: a subclass that overrides BasePlayer and calls base has GetType()
					// different from ThresholdType, so the else branch runs MoviePlayer's Java
					// getBasePlayer nonvirtually; a virtual call there would dispatch back to the
					// override and recurse. That branch looks up its method ID on every call.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Player.StreamPlayer>(JNIEnv.CallObjectMethod (Handle, id_getBasePlayer), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Player.StreamPlayer>(JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBasePlayer", "()Lcom/ooyala/android/player/StreamPlayer;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setBasePlayer", "(Lcom/ooyala/android/player/StreamPlayer;)V", "GetSetBasePlayer_Lcom_ooyala_android_player_StreamPlayer_Handler")]
			set {
				if (id_setBasePlayer_Lcom_ooyala_android_player_StreamPlayer_ == IntPtr.Zero)
					id_setBasePlayer_Lcom_ooyala_android_player_StreamPlayer_ = JNIEnv.GetMethodID (class_ref, "setBasePlayer", "(Lcom/ooyala/android/player/StreamPlayer;)V");
				try {
					// The single argument is packed into a JValue array matching the one-parameter
					// setBasePlayer signature.
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setBasePlayer_Lcom_ooyala_android_player_StreamPlayer_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBasePlayer", "(Lcom/ooyala/android/player/StreamPlayer;)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for the two-argument setBasePlayer overload that also takes a Java Set
		/// of streams.
		/// </summary>
		static Delegate cb_setBasePlayer_Lcom_ooyala_android_player_StreamPlayer_Ljava_util_Set_;
#pragma warning disable 0169
		static Delegate GetSetBasePlayer_Lcom_ooyala_android_player_StreamPlayer_Ljava_util_Set_Handler ()
		{
			if (cb_setBasePlayer_Lcom_ooyala_android_player_StreamPlayer_Ljava_util_Set_ == null)
				cb_setBasePlayer_Lcom_ooyala_android_player_StreamPlayer_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetBasePlayer_Lcom_ooyala_android_player_StreamPlayer_Ljava_util_Set_);
			return cb_setBasePlayer_Lcom_ooyala_android_player_StreamPlayer_Ljava_util_Set_;
		}

		static void n_SetBasePlayer_Lcom_ooyala_android_player_StreamPlayer_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Ooyala.Android.Player.MoviePlayer __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Player.MoviePlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ooyala.Android.Player.StreamPlayer p0 = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Player.StreamPlayer> (native_p0, JniHandleOwnership.DoNotTransfer);
			// JavaSet.FromJniHandle wraps the Java Set so the managed override receives it as an
			// ICollection of Stream.
			global::System.Collections.Generic.ICollection<global::Com.Ooyala.Android.Item.Stream> p1 = global::Android.Runtime.JavaSet<global::Com.Ooyala.Android.Item.Stream>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetBasePlayer (p0, p1);
		}
#pragma warning restore 0169
		/// <summary>
		/// ID for the two-argument setBasePlayer, kept separate from the one-argument ID because
		/// the JNI signatures differ.
		/// </summary>
		static IntPtr id_setBasePlayer_Lcom_ooyala_android_player_StreamPlayer_Ljava_util_Set_;

		static Delegate cb_setLive_Z;
#pragma warning disable 0169
		static Delegate GetSetLive_ZHandler ()
		{
			if (cb_setLive_Z == null)
				cb_setLive_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetLive_Z);
			return cb_setLive_Z;
		}

		/// <summary>
		/// Bridge for setLive; the Java boolean arrives as a bool and is passed on unchanged.
		/// </summary>
		static void n_SetLive_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Ooyala.Android.Player.MoviePlayer __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Player.MoviePlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetLive (p0);
		}
#pragma warning restore 0169
		static IntPtr id_setLive_Z;

		static Delegate cb_setSeekable_Z;
#pragma warning disable 0169
		static Delegate GetSetSeekable_ZHandler ()
		{
			if (cb_setSeekable_Z == null)
				cb_setSeekable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSeekable_Z);
			return cb_setSeekable_Z;
		}

		/// <summary>
		/// Bridge for setSeekable; this path runs the managed SetSeekable override, unlike the
		/// Seekable property which writes the field.
		/// </summary>
		static void n_SetSeekable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Ooyala.Android.Player.MoviePlayer __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Player.MoviePlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSeekable (p0);
		}
#pragma warning restore 0169
		static IntPtr id_setSeekable_Z;

		static Delegate cb_suspend_ILcom_ooyala_android_OoyalaPlayer_State_;
#pragma warning disable 0169
		static Delegate GetSuspend_ILcom_ooyala_android_OoyalaPlayer_State_Handler ()
		{
			if (cb_suspend_ILcom_ooyala_android_OoyalaPlayer_State_ == null)
				cb_suspend_ILcom_ooyala_android_OoyalaPlayer_State_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_Suspend_ILcom_ooyala_android_OoyalaPlayer_State_);
			return cb_suspend_ILcom_ooyala_android_OoyalaPlayer_State_;
		}

		/// <summary>
		/// Bridge for suspend: the int passes through as is, and the State reference is wrapped
		/// without taking ownership.
		/// </summary>
		static void n_Suspend_ILcom_ooyala_android_OoyalaPlayer_State_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Ooyala.Android.Player.MoviePlayer __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Player.MoviePlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ooyala.Android.OoyalaPlayer.State p1 = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaPlayer.State> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Suspend (p0, p1);
		}
#pragma warning restore 0169
		static IntPtr id_suspend_ILcom_ooyala_android_OoyalaPlayer_State_;

		static Delegate cb_timeToResume;
#pragma warning disable 0169
		static Delegate GetTimeToResumeHandler ()
		{
			if (cb_timeToResume == null)
				cb_timeToResume = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_TimeToResume);
			return cb_timeToResume;
		}

		/// <summary>
		/// Bridge for timeToResume; the managed int result is returned to Java directly.
		/// </summary>
		static int n_TimeToResume (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.Player.MoviePlayer __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Player.MoviePlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TimeToResume ();
		}
#pragma warning restore 0169

		static IntPtr id_timeToResume;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.player']/class[@name='MoviePlayer']/method[@name='timeToResume' and count(parameter)=0]"
		[global::Android.Runtime.Register ("timeToResume", "()I", "GetTimeToResumeHandler")]
		public virtual  unsafe int TimeToResume ()
		{
			// Resolved against MoviePlayer's class once, then reused for every virtual call.
			if (id_timeToResume == IntPtr.Zero)
				id_timeToResume = JNIEnv.GetMethodID (class_ref, "timeToResume", "()I");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_timeToResume);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "timeToResume", "()I"));
			} finally {
			}
		}

		static Delegate cb_update_Ljava_util_Observable_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetUpdate_Ljava_util_Observable_Ljava_lang_Object_Handler ()
		{
			if (cb_update_Ljava_util_Observable_Ljava_lang_Object_ == null)
				cb_update_Ljava_util_Observable_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Update_Ljava_util_Observable_Ljava_lang_Object_);
			return cb_update_Ljava_util_Observable_Ljava_lang_Object_;
		}

		/// <summary>
		/// Bridge for the Java Observer callback, so an Observable notifying this Java object
		/// reaches a managed Update override.
		/// </summary>
		static void n_Update_Ljava_util_Observable_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Ooyala.Android.Player.MoviePlayer __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Player.MoviePlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Observable p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Observable> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Update (p0, p1);
		}
#pragma warning restore 0169
		static IntPtr id_update_Ljava_util_Observable_Ljava_lang_Object_;


		/// <summary>
		/// Two-argument overload: converts the managed collection to a Java Set and calls
		/// setBasePlayer with both arguments.
		/// </summary>
		[Register ("setBasePlayer", "(Lcom/ooyala/android/player/StreamPlayer;Ljava/util/Set;)V", "GetSetBasePlayer_Lcom_ooyala_android_player_StreamPlayer_Ljava_util_Set_Handler")]
		public virtual unsafe void SetBasePlayer (global::Com.Ooyala.Android.Player.StreamPlayer p0, global::System.Collections.Generic.ICollection<global::Com.Ooyala.Android.Item.Stream> p1)
		{
			if (id_setBasePlayer_Lcom_ooyala_android_player_StreamPlayer_Ljava_util_Set_ == IntPtr.Zero)
				id_setBasePlayer_Lcom_ooyala_android_player_StreamPlayer_Ljava_util_Set_ = JNIEnv.GetMethodID (class_ref, "setBasePlayer", "(Lcom/ooyala/android/player/StreamPlayer;Ljava/util/Set;)V");
			// Converted before the try so that the finally only deletes a reference that exists.
			IntPtr native_p1 = global::Android.Runtime.JavaSet<global::Com.Ooyala.Android.Item.Stream>.ToLocalJniHandle (p1);
			try {
				// Two stack slots, in the order the JNI signature lists them: StreamPlayer first,
				// then Set.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setBasePlayer_Lcom_ooyala_android_player_StreamPlayer_Ljava_util_Set_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBasePlayer", "(Lcom/ooyala/android/player/StreamPlayer;Ljava/util/Set;)V"), __args);
			} finally {
				// Frees the local Set reference whether or not the Java call throws, so repeated
				// calls do not pile up local references.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Protected, like the Java method it binds; the "(Z)V" signature takes one boolean and
		/// returns nothing.
		/// </summary>
		[Register ("setLive", "(Z)V", "GetSetLive_ZHandler")]
		protected virtual unsafe void SetLive (bool p0)
		{
			if (id_setLive_Z == IntPtr.Zero)
				id_setLive_Z = JNIEnv.GetMethodID (class_ref, "setLive", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setLive_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLive", "(Z)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Calls the Java setSeekable method, unlike the Seekable property, which writes the
		/// _seekable field directly.
		/// </summary>
		[Register ("setSeekable", "(Z)V", "GetSetSeekable_ZHandler")]
		protected virtual unsafe void SetSeekable (bool p0)
		{
			if (id_setSeekable_Z == IntPtr.Zero)
				id_setSeekable_Z = JNIEnv.GetMethodID (class_ref, "setSeekable", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setSeekable_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSeekable", "(Z)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Argument order must match "(ILcom/ooyala/android/OoyalaPlayer$State;)V": the int goes in
		/// slot 0 and the State in slot 1, or the JNI call receives mismatched types.
		/// </summary>
		[Register ("suspend", "(ILcom/ooyala/android/OoyalaPlayer$State;)V", "GetSuspend_ILcom_ooyala_android_OoyalaPlayer_State_Handler")]
		public virtual unsafe void Suspend (int p0, global::Com.Ooyala.Android.OoyalaPlayer.State p1)
		{
			if (id_suspend_ILcom_ooyala_android_OoyalaPlayer_State_ == IntPtr.Zero)
				id_suspend_ILcom_ooyala_android_OoyalaPlayer_State_ = JNIEnv.GetMethodID (class_ref, "suspend", "(ILcom/ooyala/android/OoyalaPlayer$State;)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_suspend_ILcom_ooyala_android_OoyalaPlayer_State_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "suspend", "(ILcom/ooyala/android/OoyalaPlayer$State;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Implements Java.Util.IObserver by forwarding to the Java update method; for a managed
		/// subclass the nonvirtual branch runs MoviePlayer's Java update rather than the override.
		/// </summary>
		[Register ("update", "(Ljava/util/Observable;Ljava/lang/Object;)V", "GetUpdate_Ljava_util_Observable_Ljava_lang_Object_Handler")]
		public virtual unsafe void Update (global::Java.Util.Observable p0, global::Java.Lang.Object p1)
		{
			if (id_update_Ljava_util_Observable_Ljava_lang_Object_ == IntPtr.Zero)
				id_update_Ljava_util_Observable_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "update", "(Ljava/util/Observable;Ljava/lang/Object;)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_update_Ljava_util_Observable_Ljava_lang_Object_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "update", "(Ljava/util/Observable;Ljava/lang/Object;)V"), __args);
			} finally {
			}
		}
	}
}
#pragma warning restore 0169

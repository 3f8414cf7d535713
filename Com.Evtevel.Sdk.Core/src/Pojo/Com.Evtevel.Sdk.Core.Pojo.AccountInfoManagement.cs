using System;
#if __ANDROID_11__
using Android.Runtime;
#endif

namespace Com.Evtevel.Sdk.Core.Pojo
{
	/// <java-name>
	/// com/evtevel/sdk/core/pojo/AccountInfoManagement
	/// </java-name>
	[global::Android.Runtime.Register ("com/evtevel/sdk/core/pojo/AccountInfoManagement", DoNotGenerateAcw=true)]
	public class AccountInfoManagement : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evtevel/sdk/core/pojo/AccountInfoManagement", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AccountInfoManagement); }
		}

		protected AccountInfoManagement (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public unsafe AccountInfoManagement () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (AccountInfoManagement)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static Delegate cb_getData;
#pragma warning disable 0169
		static Delegate GetGetDataHandler ()
		{
			if (cb_getData == null)
				cb_getData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetData);
			return cb_getData;
		}

		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagement __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Data);
		}
#pragma warning restore 0169

		static Delegate cb_setData_Lcom_evtevel_sdk_core_pojo_AccountInfoManagementData_;
#pragma warning disable 0169
		static Delegate GetSetData_Lcom_evtevel_sdk_core_pojo_AccountInfoManagementData_Handler ()
		{
			if (cb_setData_Lcom_evtevel_sdk_core_pojo_AccountInfoManagementData_ == null)
				cb_setData_Lcom_evtevel_sdk_core_pojo_AccountInfoManagementData_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetData_Lcom_evtevel_sdk_core_pojo_AccountInfoManagementData_);
			return cb_setData_Lcom_evtevel_sdk_core_pojo_AccountInfoManagementData_;
		}

		static void n_SetData_Lcom_evtevel_sdk_core_pojo_AccountInfoManagementData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagement __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData p0 = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Data = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getData;
		static IntPtr id_setData_Lcom_evtevel_sdk_core_pojo_AccountInfoManagementData_;
		public virtual unsafe global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData Data {
			[Register ("getData", "()Lcom/evtevel/sdk/core/pojo/AccountInfoManagementData;", "GetGetDataHandler")]
			get {
				if (id_getData == IntPtr.Zero)
					id_getData = JNIEnv.GetMethodID (class_ref, "getData", "()Lcom/evtevel/sdk/core/pojo/AccountInfoManagementData;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData> (JNIEnv.CallObjectMethod  (Handle, id_getData), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagementData> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getData", "()Lcom/evtevel/sdk/core/pojo/AccountInfoManagementData;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setData", "(Lcom/evtevel/sdk/core/pojo/AccountInfoManagementData;)V", "GetSetData_Lcom_evtevel_sdk_core_pojo_AccountInfoManagementData_Handler")]
			set {
				if (id_setData_Lcom_evtevel_sdk_core_pojo_AccountInfoManagementData_ == IntPtr.Zero)
					id_setData_Lcom_evtevel_sdk_core_pojo_AccountInfoManagementData_ = JNIEnv.GetMethodID (class_ref, "setData", "(Lcom/evtevel/sdk/core/pojo/AccountInfoManagementData;)V");
				try {
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setData_Lcom_evtevel_sdk_core_pojo_AccountInfoManagementData_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setData", "(Lcom/evtevel/sdk/core/pojo/AccountInfoManagementData;)V"), __args);
				} finally {
				}
			}
		}

		static Delegate cb_getUniqueid;
#pragma warning disable 0169
		static Delegate GetGetUniqueidHandler ()
		{
			if (cb_getUniqueid == null)
				cb_getUniqueid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUniqueid);
			return cb_getUniqueid;
		}

		static IntPtr n_GetUniqueid (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagement __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Uniqueid);
		}
#pragma warning restore 0169

		static Delegate cb_setUniqueid_Ljava_lang_Long_;
#pragma warning disable 0169
		static Delegate GetSetUniqueid_Ljava_lang_Long_Handler ()
		{
			if (cb_setUniqueid_Ljava_lang_Long_ == null)
				cb_setUniqueid_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUniqueid_Ljava_lang_Long_);
			return cb_setUniqueid_Ljava_lang_Long_;
		}

		static void n_SetUniqueid_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagement __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Long p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Uniqueid = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getUniqueid;
		static IntPtr id_setUniqueid_Ljava_lang_Long_;
		public virtual unsafe global::Java.Lang.Long Uniqueid {
			[Register ("getUniqueid", "()Ljava/lang/Long;", "GetGetUniqueidHandler")]
			get {
				if (id_getUniqueid == IntPtr.Zero)
					id_getUniqueid = JNIEnv.GetMethodID (class_ref, "getUniqueid", "()Ljava/lang/Long;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallObjectMethod  (Handle, id_getUniqueid), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUniqueid", "()Ljava/lang/Long;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setUniqueid", "(Ljava/lang/Long;)V", "GetSetUniqueid_Ljava_lang_Long_Handler")]
			set {
				if (id_setUniqueid_Ljava_lang_Long_ == IntPtr.Zero)
					id_setUniqueid_Ljava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "setUniqueid", "(Ljava/lang/Long;)V");
				try {
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setUniqueid_Ljava_lang_Long_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUniqueid", "(Ljava/lang/Long;)V"), __args);
				} finally {
				}
			}
		}

	}
}

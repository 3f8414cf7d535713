/*
 * Drives the Java class com.placer.client.Placer through raw JNI static calls. InitwithKey
 * activates it with the application context and a key, SetUserID passes a user id, and TurnOFF
 * deactivates it through a shared helper. Each call looks up the class and the method by name and
 * JNI signature on every call. Any exception is caught and logged rather than thrown, so callers
 * never see a failure. Pause and Resume do nothing.
 */
using System;
using Android.Runtime;
using Android.Util;
using Android.Content;
using Android.App;

namespace Evtevel.Plugin.Droid
{
	public class PlacerLocator:IPlacer
	{
		public PlacerLocator()
		{
		}

		public void InitwithKey(string key){
			try {
				IntPtr classRef = JNIEnv.FindClass ("com.placer.client.Placer");
				// The signature must match the Java method exactly: a static void method taking a
				// Context and a String. A mismatch makes the lookup throw, and the catch below
				// then logs it.
				IntPtr methodRef = JNIEnv.GetStaticMethodID (classRef, "activateWithKey", "(Landroid/content/Context;Ljava/lang/String;)V");

				var p1 = new JValue(Application.Context);
				var p2 = new JValue(new Java.Lang.String(key));
				JNIEnv.CallStaticVoidMethod (classRef, methodRef, p1,p2);
				Android.Util.Log.Info ("Placer.Init", "Initilize Placer SDK 1/2 : Went OK");
			} catch (Exception ex) {
				Android.Util.Log.Error ("Placer.Init", "Could not initilize Placer SDK:" + ex);
			}
		}
		public void SetUserID(string id){
			try {
				var userId = new Java.Lang.String(id);
				IntPtr classRef = JNIEnv.FindClass ("com.placer.client.Placer");
				IntPtr methodRef = JNIEnv.GetStaticMethodID (classRef, "setUserId", "(Ljava/lang/String;)V");
				JNIEnv.CallStaticVoidMethod (classRef, methodRef,new JValue(userId));
				Android.Util.Log.Info ("Placer.Init", "Initilize Placer SDK 2/2 Setting user key: Went OK");
			} catch (Exception ex) {
				Android.Util.Log.Error ("Placer.SetUserID", "Could not set Placer SDK with id:" + ex);
			}
		}
		/// <summary>
		/// Calls any static void Placer method that takes only a Context, and returns true on
		/// success. On failure it logs at Info level and returns false; TurnOFF ignores that
		/// result.
		/// </summary>
		bool  invokeStaticMethodsWithOutParams (string methodName, string errorMsg){
			try {
				IntPtr classRef = JNIEnv.FindClass ("com.placer.client.Placer");
				IntPtr methodRef = JNIEnv.GetStaticMethodID (classRef, methodName, "(Landroid/content/Context;)V");
				JNIEnv.CallStaticVoidMethod (classRef, methodRef,new JValue(Application.Context));
				return true;
			} catch (Exception ex) {
				Android.Util.Log.Info ("Placer."+methodName, errorMsg,ex);
				return false;
			}
		}
		public void TurnOFF(){
			invokeStaticMethodsWithOutParams ("deactivate", "Could not turn off Placer SDK");
		}
		public void Pause(){
		}
		public void Resume(){
		}
	}
}

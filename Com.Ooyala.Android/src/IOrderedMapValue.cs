/*
 * Binds a Java interface whose implementers expose a key of generic type K.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Ooyala.Android
{
	[JavaTypeParameters (new string [] { "K" })]
	[global::Android.Runtime.RegisterAttribute ("com/ooyala/android/OrderedMapValue", "", "Com.Ooyala.Android.IOrderedMapValueInvoker")]
	public interface IOrderedMapValue : global::Android.Runtime.IJavaObject {

		// The key comes back as Java.Lang.Object because K is not carried into the managed
		// signature, so callers cast it to the type they expect.
		Java.Lang.Object Key {
			[global::Android.Runtime.RegisterAttribute ("getKey", "()Ljava/lang/Object;", "GetGetKeyHandler:Com.Ooyala.Android.IOrderedMapValueInvoker, belmeLia")]
			get;
		}

	}
}

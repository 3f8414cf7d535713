using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Jalralor.Android
{
	/// <summary>
	/// The Java generic key type K is erased, so Key comes back as Java.Lang.Object.
	/// </summary>
	[JavaTypeParameters (new string [] { "K" })]
	[global::Android.Runtime.RegisterAttribute ("com/jalralor/android/OrderedMapValue", "", "Com.Jalralor.Android.IOrderedMapValueInvoker")]
	public interface IOrderedMapValue : global::Android.Runtime.IJavaObject {

		Java.Lang.Object Key {
			[global::Android.Runtime.RegisterAttribute ("getKey", "()Ljava/lang/Object;", "GetGetKeyHandler:Com.Jalralor.Android.IOrderedMapValueInvoker, belmeLia")]
			get;
		}

	}
}

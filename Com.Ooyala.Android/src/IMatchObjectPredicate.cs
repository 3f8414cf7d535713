/*
 * Binds a generic Java predicate interface to .NET, so managed code can call or implement one
 * boolean test on a Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Ooyala.Android
{
	[JavaTypeParameters (new string [] { "T" })]
	[global::Android.Runtime.RegisterAttribute ("com/ooyala/android/IMatchObjectPredicate", "", "Com.Ooyala.Android.IMatchObjectPredicateInvoker")]
	public interface IMatchObjectPredicate : global::Android.Runtime.IJavaObject {

		// The JNI signature takes one java.lang.Object and returns a boolean, so the type
		// parameter T becomes a plain Java.Lang.Object here.
		[global::Android.Runtime.RegisterAttribute ("matches", "(Ljava/lang/Object;)Z", "GetMatches_Ljava_lang_Object_Handler:Com.Ooyala.Android.IMatchObjectPredicateInvoker, belmeLia")]
		bool Matches (global::Java.Lang.Object p0);

	}
}

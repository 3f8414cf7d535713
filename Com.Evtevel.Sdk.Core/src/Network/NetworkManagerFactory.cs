  /*
   * Wraps the Java class NetworkManagerFactory and its nested Java enum enNetworkProviderType. The
   * factory wrapper is sealed and has only an internal constructor, so managed code obtains
   * instances only by wrapping existing Java references. It has no public members beyond the
   * nested enum. The enum wrapper exposes the constants Robospice and Volley as static properties
   * and the Java values() as Values(). Each of these caches its field or method ID but reads the
   * Java side on every call.
   */
  using System;
  using Android.Runtime;
  
  namespace Com.Evtevel.Sdk.Core.Network {
  
  
  	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.core.network']/class[@name='NetworkManagerFactory']"
  	[global::Android.Runtime.Register ("com/evtevel/sdk/core/network/NetworkManagerFactory", DoNotGenerateAcw=true)]
  	public sealed class NetworkManagerFactory : global::Java.Lang.Object {
  
  		/// <summary>
  		/// Hides Java.Lang.Object's class handle with one for NetworkManagerFactory; the handle is
  		/// filled by FindClass on first access.
  		/// </summary>
  		internal   new static IntPtr java_class_handle;
  		internal   new static IntPtr class_ref {
  			get {
  				return JNIEnv.FindClass ("com/evtevel/sdk/core/network/NetworkManagerFactory", ref java_class_handle);
  			}
  		}
  
  		/// <summary>
  		/// Internal, so only this assembly can wrap a Java reference as a factory; there is no
  		/// public way to construct one.
  		/// </summary>
  		internal NetworkManagerFactory (IntPtr javaReference, JniHandleOwnership transfer)
  			: base (javaReference, transfer)
  		{}
  
  		protected override IntPtr ThresholdClass {
  			get { return class_ref; }
  		}
  
  		protected override global::System.Type ThresholdType {
  			get { return typeof (NetworkManagerFactory); }
  		}
  
  		static IntPtr id_setNetworkManagerType_Lcom_evtevel_sdk_core_network_NetworkManagerFactory_enNetworkProviderType_;
  
  		// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.core.network']/class[@name='NetworkManagerFactory$enNetworkProviderType']"
  		[global::Android.Runtime.Register ("com/evtevel/sdk/core/network/NetworkManagerFactory$enNetworkProviderType", DoNotGenerateAcw=true)]
  		public sealed class EnNetworkProviderType : global::Java.Lang.Enum {
  
  			/// <summary>
  			/// Caches the field ID after the first read; the constant itself is fetched from Java
  			/// on every access to Robospice.
  			/// </summary>
  			static IntPtr Robospice_jfieldId;
  
  			// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.core.network']/class[@name='NetworkManagerFactory$enNetworkProviderType']/field[@name='Robospice']"
  			[Register ("Robospice")]
  			public static global::Com.Evtevel.Sdk.Core.Network.NetworkManagerFactory.EnNetworkProviderType Robospice {
  				get {
  					// Inside this nested class, class_ref means the enum's own class_ref declared
  					// below. That nearer declaration hides the outer factory's, so the field is
  					// found on the enum class.
  					if (Robospice_jfieldId == IntPtr.Zero)
  						Robospice_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Robospice", "Lcom/evtevel/sdk/core/network/NetworkManagerFactory$enNetworkProviderType;");
  					// GetStaticObjectField returns a local reference, which GetObject with
  					// TransferLocalRef takes over while producing the managed wrapper.
  					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Robospice_jfieldId);
  					return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Network.NetworkManagerFactory.EnNetworkProviderType> (__ret, JniHandleOwnership.TransferLocalRef);
  				}
  			}
  
  			static IntPtr Volley_jfieldId;
  
  			// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.core.network']/class[@name='NetworkManagerFactory$enNetworkProviderType']/field[@name='Volley']"
  			[Register ("Volley")]
  			public static global::Com.Evtevel.Sdk.Core.Network.NetworkManagerFactory.EnNetworkProviderType Volley {
  				get {
  					// Reads the Volley field the same way as Robospice, with its own cached field
  					// ID.
  					if (Volley_jfieldId == IntPtr.Zero)
  						Volley_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Volley", "Lcom/evtevel/sdk/core/network/NetworkManagerFactory$enNetworkProviderType;");
  					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Volley_jfieldId);
  					return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Network.NetworkManagerFactory.EnNetworkProviderType> (__ret, JniHandleOwnership.TransferLocalRef);
  				}
  			}
  
  			/// <summary>
  			/// Class handle for the enum, named with the $ separator that JNI uses for nested
  			/// classes.
  			/// </summary>
  			internal   new static IntPtr java_class_handle;
  			internal   new static IntPtr class_ref {
  				get {
  					return JNIEnv.FindClass ("com/evtevel/sdk/core/network/NetworkManagerFactory$enNetworkProviderType", ref java_class_handle);
  				}
  			}
  
  			internal EnNetworkProviderType (IntPtr javaReference, JniHandleOwnership transfer)
  				: base (javaReference, transfer)
  			{}
  
  			protected override IntPtr ThresholdClass {
  				get { return class_ref; }
  			}
  
  			protected override global::System.Type ThresholdType {
  				get { return typeof (EnNetworkProviderType); }
  			}
  
  			static IntPtr id_valueOf_Ljava_lang_String_;
  
  			static IntPtr id_values;
  			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.network']/class[@name='NetworkManagerFactory$enNetworkProviderType']/method[@name='values' and count(parameter)=0]"
  			[Register ("values", "()[Lcom/evtevel/sdk/core/network/NetworkManagerFactory$enNetworkProviderType;", "")]
  			public static unsafe global::Com.Evtevel.Sdk.Core.Network.NetworkManagerFactory.EnNetworkProviderType[] Values ()
  			{
  				// Calls the enum's static values() and passes the returned Java array to
  				// JNIEnv.GetArray with the element type, which builds a managed
  				// EnNetworkProviderType[] and takes over the array's local reference. The element
  				// order is that of the Java array.
  				if (id_values == IntPtr.Zero)
  					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/evtevel/sdk/core/network/NetworkManagerFactory$enNetworkProviderType;");
  				try {
  					return (global::Com.Evtevel.Sdk.Core.Network.NetworkManagerFactory.EnNetworkProviderType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Evtevel.Sdk.Core.Network.NetworkManagerFactory.EnNetworkProviderType));
  				} finally {
  				}
  			}
  
  		}
  
  	}
  }

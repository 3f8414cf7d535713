using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Ooyala.Android.Plugin {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ooyala.android.plugin']/interface[@name='AdPluginInterface']"
	[Register ("com/ooyala/android/plugin/AdPluginInterface", "", "Com.Ooyala.Android.Plugin.IAdPluginInterfaceInvoker")]
	public partial interface IAdPluginInterface : ILifeCycleInterface {
		
		/// <summary>
		/// The Java Set of boxed integers is exposed as ICollection of Java.Lang.Integer, not of
		/// int, so each element has to be unboxed by the caller. Values are cue times in
		/// milliseconds, going by the Java name, with no duplicates and no guaranteed order.
		/// </summary>
		ICollection<Integer> CuePointsInMilliSeconds {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.plugin']/interface[@name='AdPluginInterface']/method[@name='getCuePointsInMilliSeconds' and count(parameter)=0]"
			[Register ("getCuePointsInMilliSeconds", "()Ljava/util/Set;", "GetGetCuePointsInMilliSecondsHandler:Com.Ooyala.Android.Plugin.IAdPluginInterfaceInvoker, belmeLia")] get;
		}
		
		/// <summary>
		/// Gives an ad plugin the player controls defined by IPlayerInterface, bound to
		/// getPlayerInterface.
		/// </summary>
		Com.Ooyala.Android.Player.IPlayerInterface PlayerInterface {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.plugin']/interface[@name='AdPluginInterface']/method[@name='getPlayerInterface' and count(parameter)=0]"
			[Register ("getPlayerInterface", "()Lcom/ooyala/android/player/PlayerInterface;", "GetGetPlayerInterfaceHandler:Com.Ooyala.Android.Plugin.IAdPluginInterfaceInvoker, belmeLia")] get;
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.plugin']/interface[@name='AdPluginInterface']/method[@name='onAdModeEntered' and count(parameter)=0]"
		[Register ("onAdModeEntered", "()V", "GetOnAdModeEnteredHandler:Com.Ooyala.Android.Plugin.IAdPluginInterfaceInvoker, belmeLia")]
		void OnAdModeEntered ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.plugin']/interface[@name='AdPluginInterface']/method[@name='onContentChanged' and count(parameter)=0]"
		[Register ("onContentChanged", "()Z", "GetOnContentChangedHandler:Com.Ooyala.Android.Plugin.IAdPluginInterfaceInvoker, belmeLia")]
		bool OnContentChanged ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.plugin']/interface[@name='AdPluginInterface']/method[@name='onContentError' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onContentError", "(I)Z", "GetOnContentError_IHandler:Com.Ooyala.Android.Plugin.IAdPluginInterfaceInvoker, belmeLia")]
		bool OnContentError (int p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.plugin']/interface[@name='AdPluginInterface']/method[@name='onContentFinished' and count(parameter)=0]"
		[Register ("onContentFinished", "()Z", "GetOnContentFinishedHandler:Com.Ooyala.Android.Plugin.IAdPluginInterfaceInvoker, belmeLia")]
		bool OnContentFinished ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.plugin']/interface[@name='AdPluginInterface']/method[@name='onCuePoint' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onCuePoint", "(I)Z", "GetOnCuePoint_IHandler:Com.Ooyala.Android.Plugin.IAdPluginInterfaceInvoker, belmeLia")]
		bool OnCuePoint (int p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.plugin']/interface[@name='AdPluginInterface']/method[@name='onInitialPlay' and count(parameter)=0]"
		[Register ("onInitialPlay", "()Z", "GetOnInitialPlayHandler:Com.Ooyala.Android.Plugin.IAdPluginInterfaceInvoker, belmeLia")]
		bool OnInitialPlay ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.plugin']/interface[@name='AdPluginInterface']/method[@name='onPlayheadUpdate' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onPlayheadUpdate", "(I)Z", "GetOnPlayheadUpdate_IHandler:Com.Ooyala.Android.Plugin.IAdPluginInterfaceInvoker, belmeLia")]
		bool OnPlayheadUpdate (int p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.plugin']/interface[@name='AdPluginInterface']/method[@name='resetAds' and count(parameter)=0]"
		[Register ("resetAds", "()V", "GetResetAdsHandler:Com.Ooyala.Android.Plugin.IAdPluginInterfaceInvoker, belmeLia")]
		void ResetAds ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.plugin']/interface[@name='AdPluginInterface']/method[@name='skipAd' and count(parameter)=0]"
		[Register ("skipAd", "()V", "GetSkipAdHandler:Com.Ooyala.Android.Plugin.IAdPluginInterfaceInvoker, belmeLia")]
		void SkipAd ();
		
	}
	
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ooyala.android.plugin']/interface[@name='LifeCycleInterface']"
	[Register ("com/ooyala/android/plugin/LifeCycleInterface", "", "Com.Ooyala.Android.Plugin.ILifeCycleInterfaceInvoker")]
	public partial interface ILifeCycleInterface : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.plugin']/interface[@name='LifeCycleInterface']/method[@name='destroy' and count(parameter)=0]"
		[Register ("destroy", "()V", "GetDestroyHandler:Com.Ooyala.Android.Plugin.ILifeCycleInterfaceInvoker, belmeLia")]
		void Destroy ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.plugin']/interface[@name='LifeCycleInterface']/method[@name='reset' and count(parameter)=0]"
		[Register ("reset", "()V", "GetResetHandler:Com.Ooyala.Android.Plugin.ILifeCycleInterfaceInvoker, belmeLia")]
		void Reset ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.plugin']/interface[@name='LifeCycleInterface']/method[@name='resume' and count(parameter)=0]"
		[Register ("resume", "()V", "GetResumeHandler:Com.Ooyala.Android.Plugin.ILifeCycleInterfaceInvoker, belmeLia")]
		void Resume ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.plugin']/interface[@name='LifeCycleInterface']/method[@name='resume' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.ooyala.android.OoyalaPlayer.State']]"
		[Register ("resume", "(ILcom/ooyala/android/OoyalaPlayer$State;)V", "GetResume_ILcom_ooyala_android_OoyalaPlayer_State_Handler:Com.Ooyala.Android.Plugin.ILifeCycleInterfaceInvoker, belmeLia")]
		void Resume (int p0, OoyalaPlayer.State p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.plugin']/interface[@name='LifeCycleInterface']/method[@name='suspend' and count(parameter)=0]"
		[Register ("suspend", "()V", "GetSuspendHandler:Com.Ooyala.Android.Plugin.ILifeCycleInterfaceInvoker, belmeLia")]
		void Suspend ();
		
	}
}

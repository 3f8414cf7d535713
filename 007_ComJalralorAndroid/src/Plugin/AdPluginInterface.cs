using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Jalralor.Android.Plugin {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalralor.android.plugin']/interface[@name='AdPluginInterface']"
	[Register ("com/jalralor/android/plugin/AdPluginInterface", "", "Com.Jalralor.Android.Plugin.IAdPluginInterfaceInvoker")]
	public partial interface IAdPluginInterface : ILifeCycleInterface {
		
		/// <summary>
		/// The Java Set of boxed integers is exposed as ICollection of Java.Lang.Integer, not of
		/// int, so each element has to be unboxed by the caller. Values are cue times in
		/// milliseconds, going by the Java name, with no duplicates and no guaranteed order.
		/// </summary>
		ICollection<Integer> CuePointsInMilliSeconds {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalralor.android.plugin']/interface[@name='AdPluginInterface']/method[@name='getCuePointsInMilliSeconds' and count(parameter)=0]"
			[Register ("getCuePointsInMilliSeconds", "()Ljava/util/Set;", "GetGetCuePointsInMilliSecondsHandler:Com.Jalralor.Android.Plugin.IAdPluginInterfaceInvoker, belmeLia")] get;
		}
		
		/// <summary>
		/// Gives an ad plugin the player controls defined by IPlayerInterface, bound to
		/// getPlayerInterface.
		/// </summary>
		Com.Jalralor.Android.Player.IPlayerInterface PlayerInterface {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalralor.android.plugin']/interface[@name='AdPluginInterface']/method[@name='getPlayerInterface' and count(parameter)=0]"
			[Register ("getPlayerInterface", "()Lcom/jalralor/android/player/PlayerInterface;", "GetGetPlayerInterfaceHandler:Com.Jalralor.Android.Plugin.IAdPluginInterfaceInvoker, belmeLia")] get;
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalralor.android.plugin']/interface[@name='AdPluginInterface']/method[@name='onAdModeEntered' and count(parameter)=0]"
		[Register ("onAdModeEntered", "()V", "GetOnAdModeEnteredHandler:Com.Jalralor.Android.Plugin.IAdPluginInterfaceInvoker, belmeLia")]
		void OnAdModeEntered ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalralor.android.plugin']/interface[@name='AdPluginInterface']/method[@name='onContentChanged' and count(parameter)=0]"
		[Register ("onContentChanged", "()Z", "GetOnContentChangedHandler:Com.Jalralor.Android.Plugin.IAdPluginInterfaceInvoker, belmeLia")]
		bool OnContentChanged ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalralor.android.plugin']/interface[@name='AdPluginInterface']/method[@name='onContentError' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onContentError", "(I)Z", "GetOnContentError_IHandler:Com.Jalralor.Android.Plugin.IAdPluginInterfaceInvoker, belmeLia")]
		bool OnContentError (int p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalralor.android.plugin']/interface[@name='AdPluginInterface']/method[@name='onContentFinished' and count(parameter)=0]"
		[Register ("onContentFinished", "()Z", "GetOnContentFinishedHandler:Com.Jalralor.Android.Plugin.IAdPluginInterfaceInvoker, belmeLia")]
		bool OnContentFinished ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalralor.android.plugin']/interface[@name='AdPluginInterface']/method[@name='onCuePoint' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onCuePoint", "(I)Z", "GetOnCuePoint_IHandler:Com.Jalralor.Android.Plugin.IAdPluginInterfaceInvoker, belmeLia")]
		bool OnCuePoint (int p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalralor.android.plugin']/interface[@name='AdPluginInterface']/method[@name='onInitialPlay' and count(parameter)=0]"
		[Register ("onInitialPlay", "()Z", "GetOnInitialPlayHandler:Com.Jalralor.Android.Plugin.IAdPluginInterfaceInvoker, belmeLia")]
		bool OnInitialPlay ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalralor.android.plugin']/interface[@name='AdPluginInterface']/method[@name='onPlayheadUpdate' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onPlayheadUpdate", "(I)Z", "GetOnPlayheadUpdate_IHandler:Com.Jalralor.Android.Plugin.IAdPluginInterfaceInvoker, belmeLia")]
		bool OnPlayheadUpdate (int p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalralor.android.plugin']/interface[@name='AdPluginInterface']/method[@name='resetAds' and count(parameter)=0]"
		[Register ("resetAds", "()V", "GetResetAdsHandler:Com.Jalralor.Android.Plugin.IAdPluginInterfaceInvoker, belmeLia")]
		void ResetAds ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalralor.android.plugin']/interface[@name='AdPluginInterface']/method[@name='skipAd' and count(parameter)=0]"
		[Register ("skipAd", "()V", "GetSkipAdHandler:Com.Jalralor.Android.Plugin.IAdPluginInterfaceInvoker, belmeLia")]
		void SkipAd ();
		
	}
	
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalralor.android.plugin']/interface[@name='LifeCycleInterface']"
	[Register ("com/jalralor/android/plugin/LifeCycleInterface", "", "Com.Jalralor.Android.Plugin.ILifeCycleInterfaceInvoker")]
	public partial interface ILifeCycleInterface : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalralor.android.plugin']/interface[@name='LifeCycleInterface']/method[@name='destroy' and count(parameter)=0]"
		[Register ("destroy", "()V", "GetDestroyHandler:Com.Jalralor.Android.Plugin.ILifeCycleInterfaceInvoker, belmeLia")]
		void Destroy ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalralor.android.plugin']/interface[@name='LifeCycleInterface']/method[@name='reset' and count(parameter)=0]"
		[Register ("reset", "()V", "GetResetHandler:Com.Jalralor.Android.Plugin.ILifeCycleInterfaceInvoker, belmeLia")]
		void Reset ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalralor.android.plugin']/interface[@name='LifeCycleInterface']/method[@name='resume' and count(parameter)=0]"
		[Register ("resume", "()V", "GetResumeHandler:Com.Jalralor.Android.Plugin.ILifeCycleInterfaceInvoker, belmeLia")]
		void Resume ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalralor.android.plugin']/interface[@name='LifeCycleInterface']/method[@name='resume' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.jalralor.android.JalralorPlayer.State']]"
		[Register ("resume", "(ILcom/jalralor/android/JalralorPlayer$State;)V", "GetResume_ILcom_jalralor_android_JalralorPlayer_State_Handler:Com.Jalralor.Android.Plugin.ILifeCycleInterfaceInvoker, belmeLia")]
		void Resume (int p0, OoyalaPlayer.State p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalralor.android.plugin']/interface[@name='LifeCycleInterface']/method[@name='suspend' and count(parameter)=0]"
		[Register ("suspend", "()V", "GetSuspendHandler:Com.Jalralor.Android.Plugin.ILifeCycleInterfaceInvoker, belmeLia")]
		void Suspend ();
		
	}
}

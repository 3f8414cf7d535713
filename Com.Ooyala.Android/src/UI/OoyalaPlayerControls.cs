using System;
using Android.Runtime;
using Java.Interop;
using Java.Util;

namespace Com.Ooyala.Android.UI {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ooyala.android.ui']/interface[@name='OoyalaPlayerControls']"
	[Register ("com/ooyala/android/ui/OoyalaPlayerControls", "", "Com.Ooyala.Android.UI.IOoyalaPlayerControlsInvoker")]
	public interface IOoyalaPlayerControls : global::Java.Util.IObserver {
		
		/// <summary>
		/// Bound to isShowing; this interface also extends Java.Util.IObserver, so an
		/// implementation must also provide the observer update callback.
		/// </summary>
		bool IsShowing {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.ui']/interface[@name='OoyalaPlayerControls']/method[@name='isShowing' and count(parameter)=0]"
			[Register ("isShowing", "()Z", "GetIsShowingHandler:Com.Ooyala.Android.UI.IOoyalaPlayerControlsInvoker, belmeLia")] get;
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.ui']/interface[@name='OoyalaPlayerControls']/method[@name='bottomBarOffset' and count(parameter)=0]"
		[Register ("bottomBarOffset", "()I", "GetBottomBarOffsetHandler:Com.Ooyala.Android.UI.IOoyalaPlayerControlsInvoker, belmeLia")]
		int BottomBarOffset ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.ui']/interface[@name='OoyalaPlayerControls']/method[@name='hide' and count(parameter)=0]"
		[Register ("hide", "()V", "GetHideHandler:Com.Ooyala.Android.UI.IOoyalaPlayerControlsInvoker, belmeLia")]
		void Hide ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.ui']/interface[@name='OoyalaPlayerControls']/method[@name='setFullscreenButtonShowing' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setFullscreenButtonShowing", "(Z)V", "GetSetFullscreenButtonShowing_ZHandler:Com.Ooyala.Android.UI.IOoyalaPlayerControlsInvoker, belmeLia")]
		void SetFullscreenButtonShowing (bool p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.ui']/interface[@name='OoyalaPlayerControls']/method[@name='setOoyalaPlayer' and count(parameter)=1 and parameter[1][@type='com.ooyala.android.OoyalaPlayer']]"
		[Register ("setOoyalaPlayer", "(Lcom/ooyala/android/OoyalaPlayer;)V", "GetSetOoyalaPlayer_Lcom_ooyala_android_OoyalaPlayer_Handler:Com.Ooyala.Android.UI.IOoyalaPlayerControlsInvoker, belmeLia")]
		void SetOoyalaPlayer (OoyalaPlayer p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.ui']/interface[@name='OoyalaPlayerControls']/method[@name='setParentLayout' and count(parameter)=1 and parameter[1][@type='com.ooyala.android.OoyalaPlayerLayout']]"
		[Register ("setParentLayout", "(Lcom/ooyala/android/OoyalaPlayerLayout;)V", "GetSetParentLayout_Lcom_ooyala_android_OoyalaPlayerLayout_Handler:Com.Ooyala.Android.UI.IOoyalaPlayerControlsInvoker, belmeLia")]
		void SetParentLayout (OoyalaPlayerLayout p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.ui']/interface[@name='OoyalaPlayerControls']/method[@name='setVisible' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setVisible", "(Z)V", "GetSetVisible_ZHandler:Com.Ooyala.Android.UI.IOoyalaPlayerControlsInvoker, belmeLia")]
		void SetVisible (bool p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.ui']/interface[@name='OoyalaPlayerControls']/method[@name='show' and count(parameter)=0]"
		[Register ("show", "()V", "GetShowHandler:Com.Ooyala.Android.UI.IOoyalaPlayerControlsInvoker, belmeLia")]
		void Show ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.ui']/interface[@name='OoyalaPlayerControls']/method[@name='topBarOffset' and count(parameter)=0]"
		[Register ("topBarOffset", "()I", "GetTopBarOffsetHandler:Com.Ooyala.Android.UI.IOoyalaPlayerControlsInvoker, belmeLia")]
		int TopBarOffset ();
		
	}
}

using System;
using Android.Runtime;
using Java.Interop;
using Java.Util;

namespace Com.Jalralor.Android.UI {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalralor.android.ui']/interface[@name='JalralorPlayerControls']"
	[Register ("com/jalralor/android/ui/JalralorPlayerControls", "", "Com.Jalralor.Android.UI.IJalralorPlayerControlsInvoker")]
	public interface IJalralorPlayerControls : global::Java.Util.IObserver {
		
		/// <summary>
		/// Bound to isShowing; this interface also extends Java.Util.IObserver, so an
		/// implementation must also provide the observer update callback.
		/// </summary>
		bool IsShowing {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalralor.android.ui']/interface[@name='JalralorPlayerControls']/method[@name='isShowing' and count(parameter)=0]"
			[Register ("isShowing", "()Z", "GetIsShowingHandler:Com.Jalralor.Android.UI.IJalralorPlayerControlsInvoker, belmeLia")] get;
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalralor.android.ui']/interface[@name='JalralorPlayerControls']/method[@name='bottomBarOffset' and count(parameter)=0]"
		[Register ("bottomBarOffset", "()I", "GetBottomBarOffsetHandler:Com.Jalralor.Android.UI.IJalralorPlayerControlsInvoker, belmeLia")]
		int BottomBarOffset ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalralor.android.ui']/interface[@name='JalralorPlayerControls']/method[@name='hide' and count(parameter)=0]"
		[Register ("hide", "()V", "GetHideHandler:Com.Jalralor.Android.UI.IJalralorPlayerControlsInvoker, belmeLia")]
		void Hide ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalralor.android.ui']/interface[@name='JalralorPlayerControls']/method[@name='setFullscreenButtonShowing' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setFullscreenButtonShowing", "(Z)V", "GetSetFullscreenButtonShowing_ZHandler:Com.Jalralor.Android.UI.IJalralorPlayerControlsInvoker, belmeLia")]
		void SetFullscreenButtonShowing (bool p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalralor.android.ui']/interface[@name='JalralorPlayerControls']/method[@name='setJalralorPlayer' and count(parameter)=1 and parameter[1][@type='com.jalralor.android.JalralorPlayer']]"
		[Register ("setJalralorPlayer", "(Lcom/jalralor/android/JalralorPlayer;)V", "GetSetJalralorPlayer_Lcom_jalralor_android_JalralorPlayer_Handler:Com.Jalralor.Android.UI.IJalralorPlayerControlsInvoker, belmeLia")]
		void SetJalralorPlayer (OoyalaPlayer p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalralor.android.ui']/interface[@name='JalralorPlayerControls']/method[@name='setParentLayout' and count(parameter)=1 and parameter[1][@type='com.jalralor.android.JalralorPlayerLayout']]"
		[Register ("setParentLayout", "(Lcom/jalralor/android/JalralorPlayerLayout;)V", "GetSetParentLayout_Lcom_jalralor_android_JalralorPlayerLayout_Handler:Com.Jalralor.Android.UI.IJalralorPlayerControlsInvoker, belmeLia")]
		void SetParentLayout (OoyalaPlayerLayout p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalralor.android.ui']/interface[@name='JalralorPlayerControls']/method[@name='setVisible' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setVisible", "(Z)V", "GetSetVisible_ZHandler:Com.Jalralor.Android.UI.IJalralorPlayerControlsInvoker, belmeLia")]
		void SetVisible (bool p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalralor.android.ui']/interface[@name='JalralorPlayerControls']/method[@name='show' and count(parameter)=0]"
		[Register ("show", "()V", "GetShowHandler:Com.Jalralor.Android.UI.IJalralorPlayerControlsInvoker, belmeLia")]
		void Show ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalralor.android.ui']/interface[@name='JalralorPlayerControls']/method[@name='topBarOffset' and count(parameter)=0]"
		[Register ("topBarOffset", "()I", "GetTopBarOffsetHandler:Com.Jalralor.Android.UI.IJalralorPlayerControlsInvoker, belmeLia")]
		int TopBarOffset ();
		
	}
}

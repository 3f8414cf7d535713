using Android.Runtime;

namespace Com.Ooyala.Android.UI {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ooyala.android.ui']/interface[@name='LayoutController']"
	[Register ("com/ooyala/android/ui/LayoutController", "", "Com.Ooyala.Android.UI.ILayoutControllerInvoker")]
	public interface ILayoutController : IJavaObject {
		
		/// <summary>
		/// One C# property joins two Java methods: the getter binds isFullscreen and the setter
		/// binds setFullscreen(Z)V. Both Register attributes must stay on their accessors, or the
		/// pairing is lost.
		/// </summary>
		bool Fullscreen {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.ui']/interface[@name='LayoutController']/method[@name='isFullscreen' and count(parameter)=0]"
			[Register ("isFullscreen", "()Z", "GetIsFullscreenHandler:Com.Ooyala.Android.UI.ILayoutControllerInvoker, belmeLia")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.ui']/interface[@name='LayoutController']/method[@name='setFullscreen' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setFullscreen", "(Z)V", "GetSetFullscreen_ZHandler:Com.Ooyala.Android.UI.ILayoutControllerInvoker, belmeLia")] set;
		}
		
		/// <summary>
		/// Returns the Android FrameLayout from getLayout; the global:: prefix keeps Android.Widget
		/// from resolving inside the Com.Ooyala.Android namespace.
		/// </summary>
		global::Android.Widget.FrameLayout Layout {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.ui']/interface[@name='LayoutController']/method[@name='getLayout' and count(parameter)=0]"
			[Register ("getLayout", "()Landroid/widget/FrameLayout;", "GetGetLayoutHandler:Com.Ooyala.Android.UI.ILayoutControllerInvoker, belmeLia")] get;
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.ui']/interface[@name='LayoutController']/method[@name='addVideoView' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("addVideoView", "(Landroid/view/View;)V", "GetAddVideoView_Landroid_view_View_Handler:Com.Ooyala.Android.UI.ILayoutControllerInvoker, belmeLia")]
		void AddVideoView (global::Android.Views.View p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.ui']/interface[@name='LayoutController']/method[@name='onKeyUp' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.view.KeyEvent']]"
		[Register ("onKeyUp", "(ILandroid/view/KeyEvent;)Z", "GetOnKeyUp_ILandroid_view_KeyEvent_Handler:Com.Ooyala.Android.UI.ILayoutControllerInvoker, belmeLia")]
		bool OnKeyUp (int p0, global::Android.Views.KeyEvent p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.ui']/interface[@name='LayoutController']/method[@name='onTouchEvent' and count(parameter)=2 and parameter[1][@type='android.view.MotionEvent'] and parameter[2][@type='com.ooyala.android.OoyalaPlayerLayout']]"
		[Register ("onTouchEvent", "(Landroid/view/MotionEvent;Lcom/ooyala/android/OoyalaPlayerLayout;)Z", "GetOnTouchEvent_Landroid_view_MotionEvent_Lcom_ooyala_android_OoyalaPlayerLayout_Handler:Com.Ooyala.Android.UI.ILayoutControllerInvoker, belmeLia")]
		bool OnTouchEvent (global::Android.Views.MotionEvent p0, OoyalaPlayerLayout p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.ui']/interface[@name='LayoutController']/method[@name='removeVideoView' and count(parameter)=0]"
		[Register ("removeVideoView", "()V", "GetRemoveVideoViewHandler:Com.Ooyala.Android.UI.ILayoutControllerInvoker, belmeLia")]
		void RemoveVideoView ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.ui']/interface[@name='LayoutController']/method[@name='reshowTVRating' and count(parameter)=0]"
		[Register ("reshowTVRating", "()V", "GetReshowTVRatingHandler:Com.Ooyala.Android.UI.ILayoutControllerInvoker, belmeLia")]
		void ReshowTVRating ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.ui']/interface[@name='LayoutController']/method[@name='showClosedCaptionsMenu' and count(parameter)=0]"
		[Register ("showClosedCaptionsMenu", "()V", "GetShowClosedCaptionsMenuHandler:Com.Ooyala.Android.UI.ILayoutControllerInvoker, belmeLia")]
		void ShowClosedCaptionsMenu ();
		
	}
}

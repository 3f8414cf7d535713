/*
 * Hosts a MockListView with a centred progress bar added after it, so the bar is drawn on top. The
 * code constructor only stores the mock UI, so BuildLayout must be called to create the children.
 * The XML constructor builds them at once, with a null mock UI and onStart false. Calling
 * BuildLayout again adds another list and progress bar instead of replacing the existing ones.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using LorleTo.Utilities;
using Evtevel.Plugin.Logger;
using Evtevel.Core.Models;

namespace LorleTo.Controls.Mobile
{
    [global::Android.Runtime.Register("evtevel.droid.controls.mobile.MockFrameLayout")]
    public class MockFrameLayout : FrameLayout
    {
        #region Properties
        public MockListView Mocklist;
        public MainCanvasMockUI _mockUI;
        private ProgressBar _progress;

	    #endregion

		#region Methods
        public MockFrameLayout(Context context, MainCanvasMockUI mockUI = null) : base(context)
        {                
            _mockUI = mockUI;
        }
		
        public MockFrameLayout(Context context, IAttributeSet attrs)
			: base(context, attrs)
		{
			BuildLayout(false);
		}

        public void BuildLayout(bool onStart)
        {
            //Create and Add Mock List
            Mocklist = new MockListView(Context, _mockUI);
            Mocklist.BuildMockList(onStart);
            AddView(Mocklist);

            //Create and Add Progress Bar
            _progress = new ProgressBar(Context);
            FrameLayout.LayoutParams frameParams = new FrameLayout.LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent, GravityFlags.Center);
            _progress.LayoutParameters = frameParams;
            AddView(_progress);
        }
		#endregion
	}


}

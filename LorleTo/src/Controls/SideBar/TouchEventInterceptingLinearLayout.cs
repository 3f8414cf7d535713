/*
 * Turns a tap anywhere in the section, including on its children, into a click on the section
 * itself. It watches touches as they pass toward the children, and on release calls PerformClick
 * unless the finger moved more than 20 dp from where it went down. It returns the base decision,
 * so it does not change which view receives the events.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Java.Interop;

namespace LorleTo.Controls.SideBar
{
	[Register ("evtevel.droid.controls.sidebar.TouchEventInterceptingLinearLayout")]
	class TouchEventInterceptingLinearLayout : CustomSectionLayout
	{
		#region Attributes
		bool _moveOccured;
		float _downPosX;
		float _downPosY;
		float MOVE_THRESHOLD_DP;
		#endregion

		#region Constructors
		protected TouchEventInterceptingLinearLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
			Init ();
		}
		public TouchEventInterceptingLinearLayout (Context context) : base (context)
		{
			Init ();
		}

		public TouchEventInterceptingLinearLayout (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			Init ();
		}

		#endregion

		#region Methods
		#region Public Methods

		private void Init()
		{
			// 20 dp in pixels: at density 2.0, a move of more than 40 pixels counts as a drag.
			MOVE_THRESHOLD_DP = Context.Resources.DisplayMetrics.Density * 20;
		}
		public override bool OnInterceptTouchEvent (MotionEvent ev)
		{
			switch (ev.Action) {
				case MotionEventActions.Down:
					_moveOccured = false;
					_downPosX = ev.GetX ();
					_downPosY = ev.GetY ();
					break;
				case MotionEventActions.Up:
					if (!_moveOccured) {
						PerformClick ();
					}

					break;
				case MotionEventActions.Move:
					// Checks each axis on its own rather than the diagonal distance, so 30 pixels
					// on each axis at density 2.0 still counts as a tap.
					if (Math.Abs (ev.GetX () - _downPosX) > MOVE_THRESHOLD_DP || Math.Abs (ev.GetY () - _downPosY) > MOVE_THRESHOLD_DP) {
						_moveOccured = true;
					}

					break;
			}

			return base.OnInterceptTouchEvent (ev);
		}
		#endregion
		#endregion
	}
}

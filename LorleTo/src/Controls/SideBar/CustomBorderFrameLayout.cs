/*
 * Frame layout that draws a bottom separator line after its children are drawn, styled by
 * SidebarSeparatorStyle. "Dotted" and "Dashed" give dash patterns, any other value a solid line,
 * and a null style draws nothing. The size and color properties are read again on every draw pass.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Java.Interop;

namespace LorleTo.Controls.SideBar
{
	[Register("evtevel.droid.controls.sidebar.CustomBorderFrameLayout")]
	public class CustomBorderFrameLayout : FrameLayout
	{
		#region Attributes

		private Paint _paint = new Paint();
		#endregion

		#region Properties

		public float BottomBorderSize{ get; set; }

		public float TopBorderSize{ get; set; }

		public float LeftBorderSize{ get; set; }

		public float RightBorderSize{ get; set; }

		public string SidebarSeparatorStyle{ get; set; }

		public Android.Graphics.Color BottomBorderColor { get; set; }
		#endregion

		#region Constructors

		protected CustomBorderFrameLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
			Init ();
		}

		public CustomBorderFrameLayout (Context context) : base (context)
		{
			this.Init ();
		}

		public CustomBorderFrameLayout (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			this.Init ();
		}

		public CustomBorderFrameLayout(Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
		{
			this.Init ();
		}

		#endregion

		#region Methods

		private void Init()
		{
			_paint.SetStyle (Paint.Style.Stroke);
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing) {
				_paint.Dispose ();
			}

			base.Dispose (disposing);
		}

		protected override void DispatchDraw (Canvas canvas)
		{
			// Drawing after the base call puts the separator on top of the children.
			base.DispatchDraw (canvas);

			if (SidebarSeparatorStyle == null) {
				return;
			}

			switch (SidebarSeparatorStyle) {
				// Dotted uses 2-pixel dashes with 2-pixel gaps and Dashed 3-pixel dashes with
				// 5-pixel gaps. Other values set no effect, so the paint keeps whatever effect it
				// already has.
				case "Dotted" :
					_paint.SetPathEffect (new DashPathEffect (new float[] { 2, 2 }, 0));
					break;
				case "Dashed" :
					_paint.SetPathEffect (new DashPathEffect (new float[] { 3, 5 }, 0));
					break;
				default:
					break;
			}

			_paint.AntiAlias = true;
			_paint.Color = BottomBorderColor;
			// Rounds an odd whole size up to even: 3 gives 3 + 1 = 4 and 4 stays 4, while 2.5
			// gives 2.5 + 0.5 = 3.
			_paint.StrokeWidth = BottomBorderSize + BottomBorderSize % 2;

			DrawBottomBorder (canvas);
		}

		private void DrawBottomBorder(Canvas canvas)
		{
			int left = Left;
			// The rectangle starts half a border above the bottom edge and ends half a border
			// below it. With height 100 and size 4 it spans 98 to 102, and the stroke then widens
			// the outline.
			float top = Height - BottomBorderSize / 2;
			int right = Right;
			float bottom = top;
			canvas.DrawRect (left, top, right, bottom + BottomBorderSize, _paint);
		}

		private void DrawTopBorder(Canvas canvas)
		{
			var left = Left;
			var top = 0;
			var right = Right;
			var bottom = TopBorderSize / 2;
			canvas.DrawRect (left, top, right, bottom + BottomBorderSize, _paint);
		}

		private void DrawLeftBorder(Canvas canvas)
		{
			int right = Left;
			int top = Top;
			float left = LeftBorderSize / 2;
			int bottom = Bottom;
			canvas.DrawRect (right, top, left, bottom + BottomBorderSize, _paint);
		}

		private void DrawRightBorder(Canvas canvas)
		{
			int right = Right;
			int top = Top;
			float left = Right - RightBorderSize / 2;
			int bottom = Bottom;
			canvas.DrawRect (right, top, left, bottom + BottomBorderSize, _paint);
		}
		#endregion

	}

}

/*
 * Linear layout that draws a bottom separator over its children. A null SidebarSeparatorStyle
 * draws nothing, "Dotted" and "Dashed" give dash patterns, and any other value a solid line. The
 * paint is protected so subclasses share it, and RightBorderColor reads and writes the paint's
 * color directly.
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
	[Register ("evtevel.droid.controls.sidebar.CustomSectionLayout")]
	class CustomSectionLayout : LinearLayout
	{
		#region Attributes

		protected Paint _paint = new Paint();
		#endregion

		#region Properties

		public float BottomBorderSize{ get; set; }

		public Android.Graphics.Color BorderColor { get; set; }

		public string SidebarSeparatorStyle{ get; set; }

		public Android.Graphics.Color RightBorderColor {
			get{ return _paint.Color; }
			set{ _paint.Color = value; }
		}
		#endregion

		#region Constructors

		protected CustomSectionLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
			Init ();
		}
		public CustomSectionLayout (Context context) : base (context)
		{
			this.Init ();
		}

		public CustomSectionLayout (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			this.Init();
		}

		public CustomSectionLayout(Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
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
			base.DispatchDraw (canvas);

			if (SidebarSeparatorStyle == null) {
				return;
			}

			switch (SidebarSeparatorStyle) {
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
			// Reads the paint's own color back, so the separator uses whatever RightBorderColor
			// was last set to.
			_paint.Color = RightBorderColor;
			// An odd whole size is rounded up to even: 3 becomes 4.
			_paint.StrokeWidth = BottomBorderSize + BottomBorderSize % 2;

			int left = Left;
			// Spans half a border above the bottom edge to half a border below it: height 60 and
			// size 2 give 59 to 61.
			float top = Height - BottomBorderSize / 2;
			int right = Right;
			float bottom = top;

			canvas.DrawRect (left, top, right, bottom + BottomBorderSize, _paint);
		}
		#endregion
	}
}

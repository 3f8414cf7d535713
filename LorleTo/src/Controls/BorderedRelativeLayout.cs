using System;
using Android.Content;
using Android.Util;

namespace LorleTo.Controls
{
    /// <summary>
    /// The image container of the main canvas cells: a RelativeLayout that draws the borders
    /// added to it over its children (the drawing is DynamicBorderRelativeLayout's).
    /// </summary>
    public class BorderedRelativeLayout : DynamicBorderRelativeLayout
    {
        protected BorderedRelativeLayout(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public BorderedRelativeLayout(Context context)
            : base(context)
        {
        }

        public BorderedRelativeLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public BorderedRelativeLayout(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }
    }
}

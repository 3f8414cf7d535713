using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace LorleTo.Views
{
    /// <summary>
    /// The side menu's container: a vertical layout the menu fragments are placed in.
    /// </summary>
    public class CustomMenuLayout : LinearLayout
    {
        public CustomMenuLayout(Context context)
            : base(context)
        {
            Orientation = Orientation.Vertical;
        }

        public CustomMenuLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Orientation = Orientation.Vertical;
        }

        protected CustomMenuLayout(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}

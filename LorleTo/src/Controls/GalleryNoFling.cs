/*
 * A Gallery whose fling handler returns false without calling the base, so a fling gesture does
 * not start the Gallery's own fling scrolling; other touch behaviour is inherited.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace LorleTo.Controls
{
    class GalleryNoFling : Gallery
    {
        public GalleryNoFling(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public GalleryNoFling(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        public override bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
        {
            return false;
        }
    }
}

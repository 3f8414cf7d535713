/*
 * Extends ImageView with nothing but a settable string ImageUri. All three constructors pass their
 * arguments straight to ImageView, and the renderer sets ImageUri on each image it adds.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;
using Java.Net;

namespace Synolor.Droid.Renderer
{
    public class UriImageView : ImageView
    {
        public UriImageView(Context context)
            : base(context)
        { }

        public UriImageView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        { }

        public UriImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {

        }

        public string ImageUri { get; set; }
    }
}

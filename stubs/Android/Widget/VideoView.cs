// Stand-in for Mono.Android (Android.Widget.VideoView): no Android device or Java VM here.
// It keeps the URI it is given, nothing is played.
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class VideoView : View
    {
        public VideoView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        /// <summary>The URI last given to <see cref="SetVideoURI"/> (for inspection).</summary>
        public Android.Net.Uri VideoUri { get; private set; }

        public virtual void SetVideoURI(Android.Net.Uri uri)
        {
            VideoUri = uri;
        }

        public virtual void Start()
        {
        }
    }
}

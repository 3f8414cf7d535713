// Stand-in for the Android Support Library v7 appcompat (Android.Support.V7.App.ActionBar.LayoutParams): plain stand-in, layout params only.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Support.V7.App
{
    public abstract class ActionBar : Java.Lang.Object
    {
        /// <summary>
        /// Layout params of an action bar's custom view.
        /// </summary>
        public class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height)
                : base(width, height)
            {
            }
        }
    }
}

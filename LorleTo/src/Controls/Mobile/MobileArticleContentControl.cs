/*
 * Renders an ISynolorItemContainer into this vertical layout through a SynolorContentRenderer. It
 * then walks the rendered children and replaces image views with fixed-size URL image frames.
 * Assigning Content first cleans the previous rendering, and a null value leaves the control
 * empty. The renderer is created on the first non-null content and reused afterwards.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Synolor.Core.SynolorItems;
using Synolor.Droid;
using Synolor.Droid.Renderer;
using Android.Views;

namespace LorleTo.Controls.Mobile
{
	class MobileArticleContentControl : LinearLayout
	{
	    private SynolorContentRenderer _renderer;

        /// <summary>
        /// Never reset, so only the first UriImageView seen over the control's lifetime keeps its
        /// rendered form. Every later one is replaced, including those from later Content
        /// assignments.
        /// </summary>
        private bool _firstImage = true;
	    public MobileArticleContentControl(Context context) : base(context)
		{
	    }
		
        public MobileArticleContentControl(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

	    public ISynolorItemContainer Content
	    {
	        get { return null; }
	        set { DisplayContent(value);  }
	    }

	    private void DisplayContent (ISynolorItemContainer value)
		{
	        // The previous rendering is cleaned before the null check, so a null assignment still
	        // empties the control.
	        if (_renderer != null) {
	            _renderer.CleanView (this);
			}

			if (value == null) {
				return;
			}

			if (_renderer == null) {
				_renderer = new SynolorContentRenderer ();
			}

			BuildPane (value);
		}

		private void BuildPane (ISynolorItemContainer value)
		{
			Orientation = Orientation.Vertical;

			_renderer.RenderView (value, this, null);

		    // ChildCount is read on each pass. AddImage removes a child and inserts its
		    // replacement at the same index, so the count and the positions of later children stay
		    // the same.
		    for (int i=0;i<ChildCount;i++) {
		        if (GetChildAt(i) is UriImageView) {
                    AddImage (i);
		        } else if (GetChildAt(i) is TextView) {
		            EditText (GetChildAt(i) as TextView);
		        }
		    }
		}


        private void EditText (TextView tv)
		{
		}
	    
		private void AddImage (int i)
		{
            if (_firstImage) {
                _firstImage = false;
                return;
            }
			var url = ((UriImageView)GetChildAt(i)).ImageUri;
			// The width is 353 dp in pixels and the height is three quarters of it. At a ratio of
			// 2.0 that gives 706 by 529 px.
			var imageSize = (int)(DroidUtils.DpPxRatio * 353);
			RemoveViewAt (i);

            var image = new UrlImageFrameControl (Context) {
                LayoutParameters = new LinearLayout.LayoutParams (imageSize, (int)(.75 * imageSize))
            };
		    image.SetScaleType (ImageView.ScaleType.FitXy);

			image.ImageUrl = url;
			AddView(image, i);
		}
	}
}

/*
 * Wraps an image control that loads from a URL in a frame layout, choosing a gallery or a plain
 * variant and configuring it from XML. Init creates the inner control with the same constructor
 * form as the wrapper, adds it as the only child, applies android:scaleType and prepares a 300 ms
 * fade-in. ImageUrl, CenterX and CenterY are passed through to the inner control.
 * ChangeImageVisibilityHandler shows the control with the fade-in or hides it, based on its
 * IsVisble flag.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Graphics;
using Android.Gms.Ads;
using Android.Widget;
using Android.Views.Animations;
using Android.Runtime;

namespace LorleTo.Controls
{
    [global::Android.Runtime.Register("evtevel.droid.controls.UrlImageFrameControlWraper")]
    class UrlImageFrameControlWraper : FrameLayout
	{
        #region Fields
		/// <summary>
		/// Assigned in Init, so it is set for every instance once a constructor finishes.
		/// </summary>
		public UrlImageFrameControl Image;

        Android.Widget.ImageView.ScaleType scale;

        /// <summary>
        /// The flag constructor sets this before Init, so GalleryCheck can see it.
        /// </summary>
        public Boolean _isGallery;

        private const int ANIMATION_DURATION = 300;

        private string _imageUrl;

        private int _id;

        private Animation _anim;

        /// <summary>
        /// Kept so GalleryCheck can read the isGallery attribute from the same attribute set.
        /// </summary>
        private IAttributeSet _attrs;
        #endregion

        #region Properties
        public string ImageUrl
        {
            get
            {
                return _imageUrl;
            }
            set
            {
                // The URL is stored even while Image is null, and Init passes the stored value on
                // once the control exists.
                _imageUrl = value;

                if (Image == null)
                    return;

                Image.ImageUrl = value;
            }
        }

        /// <summary>
        /// Hides the view's own Id for code typed as this class; the value lives only in _id and
        /// does not change the Android view id.
        /// </summary>
        public int Id 
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }

        }

        /// <summary>
        /// Reading goes straight to Image, while writing is ignored until Image exists.
        /// </summary>
        public float CenterX { 
            get 
            {
                return Image.CenterX;
            }
            set 
            {
                if (Image == null)
                    return;

                Image.CenterX = value;
            }

        }
        public float CenterY { 
            get 
            {
                return Image.CenterY;
            }
            set 
            {                 
                if (Image == null)
                    return;

                Image.CenterY = value;
            } 
        }

        #endregion

        #region Constructors

        public UrlImageFrameControlWraper(Context context) : base(context)
        {
            this.Init(context);
        }

        public UrlImageFrameControlWraper(Context context, Boolean Gallery) : base(context)
        {
            _isGallery = Gallery;
            this.Init(context);
        }

        public UrlImageFrameControlWraper(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            this.Init(context, attrs);
        }

        public UrlImageFrameControlWraper(Context context, IAttributeSet attrs, int defStyle): base(context, attrs, defStyle)
		{
            this.Init(context, attrs, defStyle);
		}

        #endregion


         static Dictionary<string, int> cs;


        #region Methods
		private void Init(Context context, IAttributeSet attrs = null, int defStyle=0)
        {
            _attrs = attrs;
			// Mirrors the wrapper's constructor: a non-zero style passes attributes and style, no
			// attributes passes the context only, and otherwise the context and attributes are
			// passed.
			if (defStyle != 0)
			{
                Image = GalleryCheck(context) ? new GalleryUrlImageControl(context, attrs, defStyle) : new UrlImageFrameControl(context, attrs, defStyle);
			}
			else if (attrs == null)
            {
                Image = GalleryCheck(context) ? new GalleryUrlImageControl(context) : new UrlImageFrameControl(context);
            }else
            {
                Image = GalleryCheck(context) ? new GalleryUrlImageControl(context, attrs) : new UrlImageFrameControl(context, attrs);
            }

            // Passes any stored URL to the new control; during construction the stored value is
            // still null.
            ImageUrl = ImageUrl;

			AddView (Image);

			// With null attributes only theme values are read. A null or unrecognised scale type
			// matches no case, and the control keeps the scale type it was created with.
			var a = context.ObtainStyledAttributes(attrs, Resource.Styleable.UrlImageFrameControl);
			string scaleType = a.GetString(Resource.Styleable.UrlImageFrameControl_android_scaleType);
			switch (scaleType) {
			    case "center":
					Image.SetScaleType (ImageView.ScaleType.Center);
					break;
				case "centerCrop":
					Image.SetScaleType (ImageView.ScaleType.CenterCrop);
					break;
				case "centerInside":
					Image.SetScaleType (ImageView.ScaleType.CenterInside);
					break;
				case "fitCenter":
					Image.SetScaleType (ImageView.ScaleType.FitCenter);
					break;
				case "fitEnd":
					Image.SetScaleType (ImageView.ScaleType.FitEnd);
					break;
				case "fitStart":
					Image.SetScaleType (ImageView.ScaleType.FitStart);
					break;
				case "fitXY":
					Image.SetScaleType (ImageView.ScaleType.FitXy);
					break;
				case "matrix":
					Image.SetScaleType (ImageView.ScaleType.Matrix);
					break;

			}

            // Loaded once here; the visibility handler reloads it only if it is null.
            _anim = AnimationUtils.LoadAnimation(Context, Resource.Animation.fade_in);
            _anim.Duration = ANIMATION_DURATION;
        }

        /// <summary>
        /// Gone removes the control from layout so it takes no space, and the fade-in plays each
        /// time the control is shown.
        /// </summary>
        private void ChangeImageVisibilityHandler(object sender, EventArgs e) 
        {
            if (Image.IsVisble)
            {
                Image.Visibility = ViewStates.Visible;

                if (_anim == null)
                {
                    _anim = AnimationUtils.LoadAnimation(Context, Resource.Animation.fade_in);
                    _anim.Duration = ANIMATION_DURATION;
                }

                Image.StartAnimation(_anim);
            }
            else
            {
                Image.Visibility = ViewStates.Gone;
            }
        }

        private Boolean GalleryCheck(Context context)
        {
            // The element's attributes, when given, are read along with theme values.
            var a = context.ObtainStyledAttributes(_attrs, Resource.Styleable.UrlImageFrameControl);
            // Gallery is chosen when either the XML attribute or the constructor flag is true.
            // Both are read only when Init runs, so changing _isGallery later does not swap the
            // control.
            var gallery = a.GetBoolean(Resource.Styleable.UrlImageFrameControl_isGallery, false);
            
            if (gallery == true || _isGallery)
                return true;
            return false;
        }

		public void SetScaleType(Android.Widget.ImageView.ScaleType scaleType)
		{
			Image.SetScaleType (scaleType);
		}

		protected override void Dispose (bool disposing)
		{
			// The inner control is disposed before the frame itself is released.
			if (disposing && Image != null) {
				Image.Dispose ();
			}
			base.Dispose (disposing);
		}
        #endregion
	}
}

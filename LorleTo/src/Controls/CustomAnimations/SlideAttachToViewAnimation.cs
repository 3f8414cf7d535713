/*
 * Animates a view's layout height between zero and a given size, growing it for Expand and
 * shrinking it for any other type. The constructor takes the view's own LayoutParams object, sets
 * its starting height and makes the view visible. On each frame, ApplyTransformation writes the
 * new height into that same object and requests a layout so the change takes effect.
 */
using Android.Views;
using Android.Views.Animations;

namespace LorleTo.Controls.CustomAnimations
{
    class SlideAttachToViewAnimation : Animation
    {
        private View _view;
        private int _endHeight;
        private AnimationType _type;
        private ViewGroup.LayoutParams _layoutParams;

        public SlideAttachToViewAnimation(View view, int duration, AnimationType type, int size)
        {
            Duration = duration;
            _view = view;
            _endHeight = size;
            _layoutParams = _view.LayoutParameters;
            _type = type;
            _layoutParams.Height = _type == AnimationType.Expand ? 0 : _endHeight;
            _view.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// For size 200 at interpolatedTime 0.25, Expand gives 50 and the other type gives 150.
        /// Once interpolatedTime reaches 1, the height is set to _endHeight whatever the type.
        /// </summary>
        protected override void ApplyTransformation(float interpolatedTime, Transformation t)
        {
            base.ApplyTransformation(interpolatedTime, t);
            if (interpolatedTime < 1)
            {
                if (_type == AnimationType.Expand)
                {
                    _layoutParams.Height = (int)(interpolatedTime * _endHeight);
                }
                else
                {
                    _layoutParams.Height = (int)(_endHeight * (1 - interpolatedTime));
                }
                _view.RequestLayout();
            }
            else
            {
                _layoutParams.Height = _endHeight;
                _view.RequestLayout();
            }
        }
    }
}

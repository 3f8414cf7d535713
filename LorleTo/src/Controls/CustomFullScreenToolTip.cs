/*
 * Shows a full-screen tooltip dialog for a MainCanvasViewModel: a heavily dimmed, blurred
 * background with a text, an image and an OK button. The constructor inflates the layout and wires
 * up the button, and BuildSwipeToolTip or BuildSwipeInBookmarksToolTip then fills in the content.
 * Unlike the bubble tooltip, a touch outside does not close it. Clicking the button calls Dismiss,
 * which runs the view model's ClickToolTipCommand before closing.
 */
using System;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Animation;
using Cirrious.MvvmCross.ViewModels;
using Evtevel.Core.Services;
using Evtevel.Core.ViewModels;

namespace LorleTo.Controls
{
    class CustomFullScreenToolTip : Dialog
    {
        private TextView _text;
        private TextView _button;
        private ImageView _image;
        private RelativeLayout _dialog;

        private readonly Context _context;
        private readonly MainCanvasViewModel _viewModel;
        private readonly ToolTip _toolTip;

        private Animator _animExit;
        private Animator _animStart;


        /// <summary>
        /// viewModel must not be null, since its ToolTip is read immediately.
        /// </summary>
        public CustomFullScreenToolTip(Context context, MainCanvasViewModel viewModel)
            : base(context)
        {
            _toolTip = viewModel.ToolTip;
            _viewModel = viewModel;
            _context = context;

            // The no-title feature is requested before SetContentView, as Android requires.
            RequestWindowFeature((int)WindowFeatures.NoTitle);
            Window.SetBackgroundDrawable(new Android.Graphics.Drawables.ColorDrawable(Android.Graphics.Color.Transparent));
            SetContentView(Resource.Layout.tooltip_fullscreen);
            SetCanceledOnTouchOutside(false);

            BuildToolTip();
        }

        /// <summary>
        /// Caches the views, hooks up the button and loads the enter and exit animators. The line
        /// spacing adds a third of the text size, so 81 px text gets 27 px of extra space per line.
        /// </summary>
        private void BuildToolTip()
        {
            _dialog = FindViewById<RelativeLayout>(Resource.Id.Bubbletooltip_Dialog);
            _text = FindViewById<TextView>(Resource.Id.Bubbletooltip_TextView);
            _button = FindViewById<TextView>(Resource.Id.FSToolTipButton);
            _image = FindViewById<ImageView>(Resource.Id.FSToolTipArrow);

            float lineSpacingAdd = (float)((double)_text.TextSize * 0.33);
            _text.SetLineSpacing(lineSpacingAdd, 1.0f);

            _button.Click += OnClickButton;
            _image.SetColorFilter(Android.Graphics.Color.White);

            _animExit = AnimatorInflater.LoadAnimator(_context, Resource.Animator.fade_out_animation_fullscreen);
            _animStart = AnimatorInflater.LoadAnimator(_context, Resource.Animator.fade_in_animation_fullscreen);

            // A dim amount of 0.85 darkens the content behind the dialog far more than the bubble
            // tooltip's 0.2.
            WindowManagerLayoutParams lp = Window.Attributes;
            lp.DimAmount = 0.85f;
            Window.Attributes = lp;
            Window.AddFlags(WindowManagerFlags.BlurBehind);
        }

        /// <summary>
        /// Dims the button and unsubscribes this handler, so a second tap before the dialog closes
        /// cannot call Dismiss again.
        /// </summary>
        private void OnClickButton(object sender, EventArgs e)
        {
            _button.Alpha = 0.85f;
            _button.Click -= OnClickButton;
            Dismiss();
        }

        /// <summary>
        /// Prepares the exit animator, notifies the view model when one is present, and then closes
        /// the dialog.
        /// </summary>
        public override void Dismiss()
        {
            ExitAnimation();

            if (_viewModel != null)
                _viewModel.ClickToolTipCommand.Execute();

            base.Dismiss();
        }

        private void ExitAnimation()
        {
            if (_animExit == null)
                _animExit = AnimatorInflater.LoadAnimator(_context, Resource.Animator.fade_out_animation_fullscreen);

            _animExit.SetTarget(_text);
            _animExit.SetTarget(_button);
            _animExit.SetTarget(_image);
        }

        /// <summary>
        /// Returns without showing when the context is not an Activity or the activity is
        /// finishing; otherwise it prepares the start animator and shows the dialog.
        /// </summary>
        public override void Show()
        {
            var activity = _context as Activity;
            if (activity == null || activity.IsFinishing)
            {
                return;
            }

            StartAnimation();

            base.Show();
        }

        private void StartAnimation()
        {
            if (_animStart == null)
                _animStart = AnimatorInflater.LoadAnimator(_context, Resource.Animator.fade_in_animation_fullscreen);

            _animStart.SetTarget(_text);
            _animStart.SetTarget(_button);
            _animStart.SetTarget(_image);
        }

        /// <summary>
        /// Shows the first string of the view model's tip text without splitting it on ';', so
        /// TipText must have at least one element; the image stays as set in the layout.
        /// </summary>
        public void BuildSwipeToolTip()
        {
            _text.Text = _toolTip.TipText[0];
            _button.Text = _context.Resources.GetText(Resource.String.ok_button);
        }

        /// <summary>
        /// Ignores the view model's text and uses the DragToolTipBookmarks string resource with the
        /// drag icon.
        /// </summary>
        public void BuildSwipeInBookmarksToolTip()
        {
            _text.Text = _context.Resources.GetText(Resource.String.DragToolTipBookmarks);
            _button.Text = _context.Resources.GetText(Resource.String.ok_button);
            _image.SetImageDrawable(_context.Resources.GetDrawable(Resource.Drawable.ic_tooltip_drag));
        }
    }
}

/*
 * Shows a tooltip dialog as a speech bubble with an icon, text and an arrow, placed next to a
 * screen point. The constructor takes the tooltip from either a MainCanvasViewModel or a
 * ReadingPaneViewModel, copies its text and type into a ToolTipAtt, and inflates the layout. One
 * of the Build...ToolTip methods then sets the icon and text and positions the window through
 * PlaceDialog. Show plays the box-appear animator, and its end handler makes the icon, text and
 * arrow visible. Dismiss runs the owning view model's ClickToolTipCommand before closing, while
 * DismissNoCommandToViewModel closes without it.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Views;
using Android.Widget;
using Color = Android.Graphics.Color;
using Android.Animation;
using Android.OS;
using Cirrious.MvvmCross.ViewModels;
using Evtevel.Core.Services;
using Evtevel.Core.ViewModels;

namespace LorleTo.Controls
{
    /// <summary>
    /// At most one of the two view model fields is non-null, chosen in the constructor, so every
    /// method that uses them tests each for null.
    /// </summary>
    class CustomBubbleToolTip : Dialog
    {
        private ImageView _arrow;
        private TextView _text;
        private TextView _textsml;
        private ImageView _icon;
        private RelativeLayout _box;
        private RelativeLayout _dialog;

        private readonly Context _context;
        /// <summary>
        /// When true, the secondary _textsml line is hidden at the start of the appear sequence and
        /// shown again when the box animation ends; BuildDialog sets it to false.
        /// </summary>
        private bool _notification;
        private readonly ReadingPaneViewModel _readingPaneViewModel;
        private readonly MainCanvasViewModel _mainCanvasViewModel;
        private readonly ToolTip _toolTip;
        /// <summary>
        /// Set only by BuildBookmarkReadingOverflowPaneToolTip; SetArrowPadding reads it to choose
        /// the overflow arrow margin for reading-pane tips.
        /// </summary>
        private bool _overflowToolTip;

        private Animator _fadeinAnimation;
        private Animator _boxAppear;
        private Animator _fadeinAnimationText;

        /// <summary>
        /// Text array and tip type are read from the view model's ToolTip once, in the constructor;
        /// the Build methods use this object rather than the view model.
        /// </summary>
        private ToolTipAtt _toolTipAtt;


        /// <summary>
        /// viewModel is tried first as a MainCanvasViewModel, then as a ReadingPaneViewModel. Any
        /// other type leaves _toolTip null, so _toolTipAtt gets no text and the Build methods leave
        /// the text view as inflated.
        /// </summary>
        public CustomBubbleToolTip(Context context, MvxViewModel viewModel)
            : base(context)
        {
            _context = context;
            _mainCanvasViewModel = viewModel as MainCanvasViewModel;

            if (_mainCanvasViewModel != null)
                _toolTip = _mainCanvasViewModel.ToolTip;
            else
            {
                _readingPaneViewModel = viewModel as ReadingPaneViewModel;
                if (_readingPaneViewModel != null)
                    _toolTip = _readingPaneViewModel.ToolTip;
            }

            InitToolTipAtt();
            BuildDialog();
        }

        private void InitToolTipAtt()
        {
            _toolTipAtt = new ToolTipAtt();
            if (_toolTip != null)
            {
                _toolTipAtt.Text = _toolTip.TipText;
                _toolTipAtt.TipType = _toolTip.TipsType;
            }
        }

        /// <summary>
        /// Notifies whichever view model owns the tooltip, then closes. Touches on the dialog and
        /// on the bubble box both come through here, so each touch-driven close runs the command.
        /// </summary>
        public override void Dismiss()
        {
            if (_readingPaneViewModel != null)
                _readingPaneViewModel.ClickToolTipCommand.Execute();

            if (_mainCanvasViewModel != null)
                _mainCanvasViewModel.ClickToolTipCommand.Execute();

            base.Dismiss();
        }

        /// <summary>
        /// Any touch the dialog receives closes it, and the event is still passed on to the base
        /// handler.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            Dismiss();
            return base.OnTouchEvent(e);
        }

        /// <summary>
        /// Returns without showing when the context is not an Activity or the activity is
        /// finishing, so no dialog is attached to an activity that is going away; the appear
        /// animation is started just before base.Show.
        /// </summary>
        public override void Show()
        {
            var activity = _context as Activity;
            if (activity == null || activity.IsFinishing)
            {
                return;
            }

            TooltipsStartAnimation();

            base.Show();
        }

        /// <summary>
        /// Inflates the layout into a borderless window and caches its views in fields that the
        /// other methods use. The constructor calls it, and Android requires the no-title feature
        /// to be requested before SetContentView.
        /// </summary>
        void BuildDialog()
        {
            //All tooltips will be Bubbles, that's why common components will be:
            RequestWindowFeature((int)WindowFeatures.NoTitle);
            // A transparent window background leaves only the bubble layout visible, with no
            // default dialog frame around it.
            Window.SetBackgroundDrawable(new Android.Graphics.Drawables.ColorDrawable(Color.Transparent));
            SetContentView(Resource.Layout.tooltip);
            SetCancelable(true);

            _notification = false;
            _overflowToolTip = false;

            _arrow = FindViewById<ImageView>(Resource.Id.Bubbletooltip_ArrowImageView);
            _dialog = FindViewById<RelativeLayout>(Resource.Id.Bubbletooltip_Dialog);
            _box = FindViewById<RelativeLayout>(Resource.Id.Bubbletooltip_Box);

            _text = FindViewById<TextView>(Resource.Id.Bubbletooltip_TextView);
            _textsml = FindViewById<TextView>(Resource.Id.Bubbletooltip_TextViewsml);
            _icon = FindViewById<ImageView>(Resource.Id.Bubbletooltip_Icon);
            _icon.SetColorFilter(Color.White);


            // Touching the bubble box closes the dialog through Dismiss, just as a touch elsewhere
            // on the dialog does.
            _box.Touch += OnTouchEventDialog;

            //add only 0.33 of space between lines
            float lineSpacingAdd = (float)((double)_text.TextSize * 0.33);
            // The added spacing is a third of the text size, while the multiplier 1.0 keeps normal
            // spacing; for example, 30 px text gets 9.9 px of extra space per line.
            _text.SetLineSpacing(lineSpacingAdd, 1.0f);
            _textsml.SetLineSpacing(lineSpacingAdd, 1.0f);

            InitAnimations();

            // The attributes are changed and then assigned back so that the window applies the new
            // dim amount; 0.2 gives a light dim behind the bubble.
            WindowManagerLayoutParams lp = Window.Attributes;
            lp.DimAmount = 0.2f;
            Window.Attributes = lp;

            if ((int)Build.VERSION.SdkInt > 15)
                Window.AddFlags(WindowManagerFlags.BlurBehind);
        }

        /// <summary>
        /// Loads the three animators once. The appear sequence reuses them and reloads the text and
        /// arrow animators only when they are null.
        /// </summary>
        private void InitAnimations()
        {
            _fadeinAnimation = AnimatorInflater.LoadAnimator(_context, Resource.Animator.fade_in_animation);
            _boxAppear = AnimatorInflater.LoadAnimator(_context, Resource.Animator.bubble_toolip_appear);
            _fadeinAnimationText = AnimatorInflater.LoadAnimator(_context, Resource.Animator.fade_in_animation_text);
        }

        private void OnTouchEventDialog(object sender, View.TouchEventArgs e)
        {
            Dismiss();
        }

        /// <summary>
        /// Hides the icon, the text and the arrow so that only the box is visible while it animates
        /// in; OnBubbleEnd reveals them when the animation ends.
        /// </summary>
        public void TooltipsStartAnimation()
        {
            //set all invisible except box and start bubble animation
            _text.Visibility = ViewStates.Invisible;
            _icon.Visibility = ViewStates.Invisible;
            _arrow.Visibility = ViewStates.Invisible;

            if (_notification)
                _textsml.Visibility = ViewStates.Invisible;

            if (_boxAppear == null)
                AnimatorInflater.LoadAnimator(_context, Resource.Animator.bubble_toolip_appear);

            _boxAppear.SetTarget(_box);
            // Removing the handler before adding it keeps a single subscription when Show is
            // called more than once, so OnBubbleEnd runs once per animation.
            _boxAppear.AnimationEnd -= OnBubbleEnd;
            _boxAppear.AnimationEnd += OnBubbleEnd;
            _boxAppear.Start();
        }

        /// <summary>
        /// Runs when the box animator ends. It makes the text, the icon and the arrow visible
        /// again, and only then turns on cancelling by a touch outside the dialog.
        /// </summary>
        private void OnBubbleEnd(object sender, EventArgs eventArgs)
        {
            if (_fadeinAnimationText == null)
                _fadeinAnimationText = AnimatorInflater.LoadAnimator(_context, Resource.Animator.fade_in_animation_text);

            if (_notification)
            {
                _textsml.Visibility = ViewStates.Visible;
                _fadeinAnimationText.SetTarget(_textsml);
            }
            _text.Visibility = ViewStates.Visible;
            _icon.Visibility = ViewStates.Visible;
            _fadeinAnimationText.SetTarget(_text);
            _fadeinAnimationText.SetTarget(_icon);

            if (_fadeinAnimation == null)
                _fadeinAnimation = AnimatorInflater.LoadAnimator(_context, Resource.Animator.fade_in_animation);

            _arrow.Visibility = ViewStates.Visible;
            _fadeinAnimation.SetTarget(_arrow);
            

            SetCanceledOnTouchOutside(true);
        }

        /// <summary>
        /// Reads the first string of the tip text, whose parts are separated by ';', and shows the
        /// part before the first ';'. For example, "Tap to bookmark;Open the menu" shows "Tap to
        /// bookmark". It also hides the secondary line, sets the bookmark icon and positions the
        /// window at (x, y).
        /// </summary>
        public void BuildBookmarkReadingPaneToolTip(int x, int y)
        {
            _textsml.Visibility = ViewStates.Gone;
            _icon.SetImageDrawable(_context.Resources.GetDrawable(Resource.Drawable.ic_tooltip_bookmark));

            if (IsToolTipTextNotNullOrEmpty())
            {
                var text = _toolTipAtt.Text[0].Split(';');
                _text.Text = text[0];
            }

            PlaceDialog(x, y);
        }

        /// <summary>
        /// True only when the text array exists and has at least one element, because the Build
        /// methods read Text[0].
        /// </summary>
        private bool IsToolTipTextNotNullOrEmpty()
        {
            return (_toolTipAtt.Text != null && _toolTipAtt.Text.Length > 0);
        }

        /// <summary>
        /// Works like the reading-pane variant but shows the second ';'-separated part, so the
        /// first string must contain at least one ';'. It also marks the tip as overflow, which
        /// makes SetArrowPadding use the overflow margin.
        /// </summary>
        public void BuildBookmarkReadingOverflowPaneToolTip(int x, int y)
        {
            _overflowToolTip = true;
            _textsml.Visibility = ViewStates.Gone;
            _icon.SetImageDrawable(_context.Resources.GetDrawable(Resource.Drawable.ic_tooltip_bookmark));

            if (IsToolTipTextNotNullOrEmpty())
            {
                var text = _toolTipAtt.Text[0].Split(';');
                _text.Text = text[1];
            }

            PlaceDialog(x, y);
        }

        /// <summary>
        /// Shows the whole first text string, with no splitting on ';', next to the add-bookmarks
        /// icon.
        /// </summary>
        public void BuildBookmarksMainCanvasToolTip(int x, int y)
        {
            _textsml.Visibility = ViewStates.Gone;
            _icon.SetImageDrawable(_context.Resources.GetDrawable(Resource.Drawable.ic_tooltip_add_bookmarks));

            if (IsToolTipTextNotNullOrEmpty())
                _text.Text = _toolTipAtt.Text[0];

            PlaceDialog(x, y);
        }

        /// <summary>
        /// Shows the whole first text string next to the notifications icon; the secondary line
        /// stays hidden.
        /// </summary>
        public void BuildNotificationToolTip(int x, int y)
        {
            _textsml.Visibility = ViewStates.Gone;
            _icon.SetImageDrawable(_context.Resources.GetDrawable(Resource.Drawable.ic_tooltip_notifications));

            if (IsToolTipTextNotNullOrEmpty())
                _text.Text = _toolTipAtt.Text[0];

            PlaceDialog(x, y);
        }

        /// <summary>
        /// Measures the bubble at its natural size, using unspecified specs, to get its width dw.
        /// If half of dw fits on both sides of x, the bubble is centred on x; otherwise the right
        /// or left placement is chosen by the half of the screen x lies in. For example, with a
        /// 1080 px screen and dw 400: x 540 gives 740 &lt; 1080 and 340 &gt;= 0, so the bubble is
        /// centred; x 1000 gives 1200, which passes the edge, so the right placement is used; x 100
        /// gives -100, so the left placement is used.
        /// </summary>
        private void PlaceDialog(int x, int y)
        {
            var metrics = _context.Resources.DisplayMetrics;
            int width = metrics.WidthPixels;

            int w = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            int h = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            
            _dialog.Measure(w, h);
            int dw = _dialog.MeasuredWidth;
    
            if (x + (dw / 2) < width && (x - (dw / 2) >= 0))
            {
                // we do not have problems on the right or left
                PlaceDialogMiddleArrow(x, y, dw);
            }
            else if (x > width/2)
            {
                PlaceDialogRight(x, y);
            }
            else
            {
                PlaceDialogLeft(x, y);
            }
        }

        /// <summary>
        /// Pins the window to the left screen edge at height y and moves the arrow to x within the
        /// layout, so the arrow still points at x while the bubble stays on the screen.
        /// </summary>
        private void PlaceDialogLeft(int x, int y)
        {
            WindowManagerLayoutParams lp = Window.Attributes;
            lp.Gravity = GravityFlags.Left | GravityFlags.Top;

            RelativeLayout.LayoutParams arrowparams = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.WrapContent, RelativeLayout.LayoutParams.WrapContent);
            arrowparams.AddRule(LayoutRules.AlignParentTop);
            arrowparams.AddRule(LayoutRules.AlignParentLeft);

            _arrow.LayoutParameters = arrowparams;
            _arrow.SetX(x);
            lp.X = 0;
            lp.Y = y;

            Window.Attributes = lp;
        }

        /// <summary>
        /// Aligns the arrow and the box to the layout's right edge. The arrow is inset by
        /// SetArrowPadding, and the box sits below the arrow with a top margin of the Standard
        /// dimension. The window is offset by (x, y) from the top-left corner.
        /// </summary>
        private void PlaceDialogRight(int x, int y)
        {
            WindowManagerLayoutParams lp = Window.Attributes;
            lp.Gravity = GravityFlags.Left | GravityFlags.Top;

            RelativeLayout.LayoutParams arrowparams = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.WrapContent, RelativeLayout.LayoutParams.WrapContent);
            arrowparams.AddRule(LayoutRules.AlignParentTop);
            arrowparams.AddRule(LayoutRules.AlignParentRight);

            int height = _context.Resources.GetDimensionPixelSize(Resource.Dimension.Standard);
            int padding = SetArrowPadding();

            arrowparams.SetMargins(0, 0, padding, 0);
            _arrow.LayoutParameters = arrowparams;

            var boxparams = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.WrapContent, RelativeLayout.LayoutParams.WrapContent);
            boxparams.AddRule(LayoutRules.AlignParentTop);
            boxparams.AddRule(LayoutRules.AlignParentRight);
            boxparams.AddRule(LayoutRules.Below, _arrow.Id);

            boxparams.SetMargins(0, height, 0, 0);
            _box.LayoutParameters = boxparams;


            lp.Y = y;
            lp.X = x;

            Window.Attributes = lp;
        }

        /// <summary>
        /// Returns a right margin for the arrow, which is nonzero only for reading-pane tips. On
        /// normal-size screens it is always ToolTipArrowRightMargin. On other screen sizes,
        /// overflow tips use the overflow margin; otherwise the comment margin is used when the
        /// reading pane uses comments, and the right margin when it does not. The result is 0 when
        /// there is no reading-pane view model or the tip is of another type.
        /// </summary>
        private int SetArrowPadding()
        {
            int padding = 0;

            // SizeMask keeps only the screen-size bits of ScreenLayout and drops its other flags.
            ScreenLayout screenSize = Resources.System.Configuration.ScreenLayout & ScreenLayout.SizeMask;

            if (screenSize == ScreenLayout.SizeNormal && _toolTipAtt.TipType == ToolTipsTypes.ReadingPane)
                padding = _context.Resources.GetDimensionPixelSize(Resource.Dimension.ToolTipArrowRightMargin);
            else if (_toolTipAtt.TipType == ToolTipsTypes.ReadingPane && !_overflowToolTip)
            {
                if (_readingPaneViewModel != null)
                    padding = _context.Resources.GetDimensionPixelSize(!_readingPaneViewModel.UseComment
                    ? Resource.Dimension.ToolTipArrowRightMargin
                    : Resource.Dimension.ToolTipArrowCommentMargin);
            }
            else if (_toolTipAtt.TipType == ToolTipsTypes.ReadingPane && _overflowToolTip)
                padding = _context.Resources.GetDimensionPixelSize(Resource.Dimension.ToolTipArrowRightMarginOverflow);

            return padding;
        }

        /// <summary>
        /// Centres the window on x (x - width / 2), shifts it left by the ToolTipArrowOffset
        /// dimension, and centres the arrow in the layout. For example, x 540, width 400 and an
        /// offset of 20 give lp.X = 320.
        /// </summary>
        private void PlaceDialogMiddleArrow(int x, int y, int width)
        {
            WindowManagerLayoutParams lp = Window.Attributes;
            lp.Gravity = GravityFlags.Left | GravityFlags.Top;

            int dx = x - width / 2;

            int min = _context.Resources.GetDimensionPixelSize(Resource.Dimension.ToolTipArrowOffset);

            dx -= min;
            lp.X = dx;
            lp.Y = y;

            RelativeLayout.LayoutParams arrowparams = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.WrapContent, RelativeLayout.LayoutParams.WrapContent);
            arrowparams.AddRule(LayoutRules.AlignParentTop);
            arrowparams.AddRule(LayoutRules.CenterInParent);
            _arrow.LayoutParameters = arrowparams;
            Window.Attributes = lp;
        }

        /// <summary>
        /// Closes the dialog without running ClickToolTipCommand, unlike Dismiss.
        /// </summary>
        public void DismissNoCommandToViewModel()
        {
            base.Dismiss();
        }
    }

    /// <summary>
    /// Holds the tip's text strings and type; the Build methods read only Text[0], and
    /// SetArrowPadding reads TipType.
    /// </summary>
    class ToolTipAtt
    {
        //Texts in a toolTip are divided with ';'
        public string[] Text { get; set; }
        public ToolTipsTypes TipType { get; set; }
    }
}

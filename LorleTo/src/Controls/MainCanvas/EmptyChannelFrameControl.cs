/*
 * The page is built in two steps: the constructor only stores the menu view model, and
 * BuildEmptyChannel creates the icon and message views, fills them and subscribes to the view
 * model. After that, each PropertyChanged for the message or the bookmarks flag goes through
 * UpdateContent, which rewrites both views from the view model. Dispose removes the subscription
 * again. UpdateContent reads _icon and _message, so nothing may call it before BuildEmptyChannel
 * has created them.
 */
using System.ComponentModel;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Evtevel.Core.ViewModels;

namespace LorleTo.Controls.MainCanvas
{
    /// <summary>
    /// The main canvas page shown when a channel has no items: the menu's empty-channel message,
    /// centred, with the empty-bookmarks icon above it while the bookmarks channel is chosen. It
    /// follows the menu view model, so the message changes with the chosen channel.
    /// </summary>
    public class EmptyChannelFrameControl : FrameLayout
    {
        /// <summary>
        /// May be null; the page then shows the generic message from resources, never the icon, and
        /// no PropertyChanged subscription is made.
        /// </summary>
        private readonly MenuViewModel _viewModel;
        private ImageView _icon;
        private TextView _message;

        public EmptyChannelFrameControl(Context context, MenuViewModel viewModel)
            : base(context)
        {
            _viewModel = viewModel;
        }

        /// <summary>
        /// Builds the icon and the message; call once, after the constructor.
        /// </summary>
        public void BuildEmptyChannel()
        {
            // The is_tablet resource picks the phone or tablet variant of the message text size
            // and colour below.
            var isTablet = Resources.GetBoolean(Resource.Boolean.is_tablet);
            LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            SetBackgroundColor(Resources.GetColor(Resource.Color.empty_channel_color));

            // The column holds the icon above the message. Its children are centred horizontally
            // here, and the frame centres the whole column vertically through the Center gravity
            // of its layout params.
            var content = new LinearLayout(Context) { Orientation = Orientation.Vertical };
            content.SetGravity(GravityFlags.CenterHorizontal);

            _icon = new ImageView(Context);
            _icon.SetImageResource(Resource.Drawable.ic_action_bookmarks_empty);
            // Only bottom padding is set, which puts a gap between the icon and the message below
            // it.
            _icon.SetPadding(0, 0, 0, Resources.GetDimensionPixelSize(Resource.Dimension.empty_channel_message_icon_padding_bottom));
            content.AddView(_icon, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent) { Gravity = GravityFlags.CenterHorizontal });

            _message = new TextView(Context) { Gravity = GravityFlags.Center };
            var sidePadding = Resources.GetDimensionPixelSize(Resource.Dimension.empty_channel_message_text_padding_side);
            _message.SetPadding(sidePadding, 0, sidePadding, 0);
            _message.SetTextSize(ComplexUnitType.Px, Resources.GetDimension(isTablet ? Resource.Dimension.empty_channel_message_text_size : Resource.Dimension.empty_channel_message_text_size_phone));
            _message.SetTextColor(Resources.GetColor(isTablet ? Resource.Color.empty_channel_text_color : Resource.Color.empty_channel_text_color_phone));
            content.AddView(_message, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));

            AddView(content, new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent, GravityFlags.Center));

            // Runs once before subscribing, so the page shows the current channel's state at once
            // instead of waiting for the first property change.
            UpdateContent();
            if (_viewModel != null)
            {
                _viewModel.PropertyChanged += OnViewModelPropertyChanged;
            }
        }

        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The property names are compared as plain strings, so renaming either view model
            // property would silently stop these updates; every other property is ignored.
            if (e.PropertyName == "EmptyChannelMessage" || e.PropertyName == "IsBookmarksChannelChosen")
            {
                UpdateContent();
            }
        }

        private void UpdateContent()
        {
            if (_viewModel == null)
            {
                _icon.Visibility = ViewStates.Gone;
                _message.Text = Resources.GetString(Resource.String.empty_channel_message);
                return;
            }
            // The icon is Gone rather than Invisible for other channels, so the message moves up
            // into its space.
            _icon.Visibility = _viewModel.IsBookmarksChannelChosen ? ViewStates.Visible : ViewStates.Gone;
            _message.Text = _viewModel.EmptyChannelMessage;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _viewModel != null)
            {
                // The menu view model outlives the page; unhooking lets this view be collected.
                _viewModel.PropertyChanged -= OnViewModelPropertyChanged;
            }
            base.Dispose(disposing);
        }
    }
}

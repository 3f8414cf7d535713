/*
 * Defines the holder contract the grid adapter uses: Initialize once per inflated view, then
 * DoBind for each article shown. Its cell implementation finds the views, sizes the cell, picks a
 * video icon, lays a dark gradient over the content and adds a premium badge. DoBind fills the
 * annotation row and shows either the article image or a flat channel-colored placeholder. It also
 * toggles the video and premium icons and listens to the bound article so the premium lock follows
 * its Subscribed value. Only one article is observed at a time, because rebinding or disposing
 * detaches the previous handler.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Widget;

using Java.Lang;

using Synolor.Core.Attributes;
using Synolor.Droid;

using Evtevel.Core.Converters;
using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;
using LorleTo.Controls;
using LorleTo.Utilities;
using Evtevel.Plugin.FontsManager;

using System.ComponentModel;
using System.Linq;
using Synolor.Core.Helpers;
using LorleTo.Utils;

namespace LorleTo.Adapters
{
    using Android.Graphics;
    using Android.Util;
    using Android.Views;

    using LorleTo.Utils;

    /// <summary>
    /// Derives from Java.Lang.Object so an instance can be stored in a View's Tag.
    /// </summary>
    internal abstract class MainCanvasGridItemViewHolder : Java.Lang.Object
    {
        public abstract void Initialize(View view, MenuViewModel viewModel, ActiveArticle activeArticle);

        public abstract void DoBind(ActiveArticle activeArticle);
    }

    internal class MainCanvasGridCellViewHolder : MainCanvasGridItemViewHolder
    {
        private ImageView _videoIcon;

        private PremiumIconItem _premiumIcon;
        private ActiveArticle _activeArticle;

        private readonly Context _context;
        private readonly MenuViewModel _viewModel;
        private readonly int _cellHeight;
        private readonly IFontManager<Typeface> _fontManager;
        private int _cellWidth;

        public MainCanvasGridCellViewHolder(Context context, MenuViewModel viewModel, int cellHeight, int cellWidth,
            IFontManager<Typeface> fontManager)
        {
            _context = context;
            _viewModel = viewModel;
            _cellHeight = cellHeight;
            _cellWidth = cellWidth;
            _fontManager = fontManager;
        }

        public FrameLayout Cell { get; set; }

        public LinearLayout Content { get; set; }

        public RelativeLayout Annotations { get; set; }

        public TextView TimeStamp { get; set; }

        public RelativeLayout Social { get; set; }

        public UrlImageFrameControl Image { get; set; }

        public override void Initialize(View view, MenuViewModel viewModel, ActiveArticle activeArticle)
        {
            Cell = view.FindViewById<FrameLayout>(Resource.Id.GridCell);
            // Only the height is forced here. The width is left to the grid layout.
            Cell.LayoutParameters.Height = _cellHeight;


            Annotations = view.FindViewById<RelativeLayout>(Resource.Id.Annotations);
            TimeStamp = view.FindViewById<TextView>((Resource.Id.TimeStamp));
            ((RelativeLayout.LayoutParams) TimeStamp.LayoutParameters).AddRule(LayoutRules.AlignParentLeft);
            Social = view.FindViewById<RelativeLayout>(Resource.Id.Social);
            ((RelativeLayout.LayoutParams) Social.LayoutParameters).AddRule(LayoutRules.RightOf, TimeStamp.Id);
            Image = view.FindViewById<UrlImageFrameControl>(Resource.Id.Image);
            _videoIcon = view.FindViewById<ImageView>(Resource.Id.VideoIcon);

            DisplayMetrics metrics = view.Context.Resources.DisplayMetrics;
            int screenWidth = metrics.WidthPixels;
            // The tablet icon is used when a cell spans at most a third of the screen: on a
            // 1080-pixel screen, cells up to 356.4 pixels wide.
            _videoIcon.SetImageDrawable(_cellWidth <= (screenWidth * 0.33)
                ? view.Context.Resources.GetDrawable(Resource.Drawable.tablet_video_icon)
                : view.Context.Resources.GetDrawable(Resource.Drawable.HomeIconVideo));

            Content = view.FindViewById<LinearLayout>(Resource.Id.Content);

            // Transparent at the top to black at the bottom, with the half-dark middle color
            // placed 30 percent of the way down so text over the image stays readable.
            var gradientColors = new[]
                {
                    Color.Transparent.ToArgb(), Color.ParseColor("#4C000000").ToArgb(), Color.Black.ToArgb()
                };
            var content = new GradientDrawable(GradientDrawable.Orientation.TopBottom, gradientColors);
            content.SetGradientCenter(0, 0.3f);

            Content.SetBackgroundDrawable(content);

            _premiumIcon = new PremiumIconItem(view.Context, true, true);
            // Both -2 values mean wrap content. The badge sits on the cell's right edge, above the
            // views added before it.
            var premiumLayoutParams = new FrameLayout.LayoutParams(-2, -2)
            {
                Gravity = GravityFlags.Right
            };
            Cell.AddView(_premiumIcon, premiumLayoutParams);
        }

        public override void DoBind(ActiveArticle activeArticle)
        {
            if (_activeArticle != null)
            {
                _activeArticle.PropertyChanged -= OnPropertyChanged;
            }
            _activeArticle = activeArticle;
            BuildAnnotations(activeArticle);
            // BuildAnnotations may leave the row empty. An empty row is removed from layout so it
            // takes no space.
            Annotations.Visibility = Annotations.ChildCount == 0 ? ViewStates.Gone : ViewStates.Visible;


            // If the image fails the size check against the cell and the maximum fit factor, a
            // flat color replaces it: the matching channel's color, or gray when no channel id
            // matches.
            if (!AttributesUtils.ValidateImageSize(_cellWidth, _cellHeight,
                _viewModel.ApplicationAttributes.General.GeneralAttrs.ImageSizeMaxFitFactor, activeArticle, null))
            {
                var channel = _viewModel.Channels.FirstOrDefault(c => c.TheItem.Id == activeArticle.TheItem.ChannelId);
                var drawable = channel == null
                    ? new ColorDrawable(Color.Gray)
                    : new ColorDrawable(Color.ParseColor(channel.TheItem.Color));

                Image.SetImageDrawable(drawable);
            }
            else
            {
                Image.ImageUrl = activeArticle.TheItem.ImageUrl;
            }


            if (activeArticle.TheItem.HasVideo)
                _videoIcon.Visibility = ViewStates.Visible;
            else
                _videoIcon.Visibility = ViewStates.Gone;

            if (activeArticle.TheItem.IsPremium)
                _premiumIcon.Visibility = ViewStates.Visible;
            else
                _premiumIcon.Visibility = ViewStates.Gone;

            _premiumIcon.Unlock(!activeArticle.Subscribed);

            // Keeps the lock state live while the article is shown. The previous article's handler
            // is removed at the top of DoBind, so Dispose has only the last one to detach.
            _activeArticle.PropertyChanged += OnPropertyChanged;
        }

        /// <summary>
        /// Only Subscribed changes affect the cell. Other property changes are ignored.
        /// </summary>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs property)
        {
            if (property.PropertyName == "Subscribed")
            {
                _premiumIcon.Unlock(!_activeArticle.Subscribed);
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // The article handler is detached only on explicit disposal, not when the Java peer is
            // finalized.
            if (disposing)
            {
                if (_activeArticle != null)
                {
                    _activeArticle.PropertyChanged -= OnPropertyChanged;
                }
            }
        }

        private void BuildAnnotations(ActiveArticle item)
        {
            ArticleItemAttributes columnAttrs = _viewModel.ApplicationAttributes.MobileLayout.ColumnAttributes;
            bool showTime = columnAttrs.Timestamp;
            bool showSocialIcons = columnAttrs.Annotation;

            int columns = _viewModel.ApplicationAttributes.MobileLayout.MobileLayoutAttributes.Columns;
            float padding = _context.Resources.GetDimension(Resource.Dimension.cell_content_padding);
            // Width available inside one column: screen width minus the margins around and between
            // columns, divided by the column count, minus padding on both sides. With 1080 pixels,
            // 2 columns, a margin of 10 and padding of 12: (1080 - 30) / 2 - 24 = 501.
            int socialbarWidth = (_context.Resources.DisplayMetrics.WidthPixels - (columns + 1)*DroidAttributes.MOBILLE_GRID_VIEW_MARGIN)/columns -
                                 (2*(int) padding);
            string timestamp = TimeConverter.GetTimestampByType(item.TheItem.DataPublished, "Short");
            // The trailing space is for display only. The width check below measures the timestamp
            // without it.
            TimeStamp.Text = timestamp + " ";

            // Visibility is only ever raised here. When showTime is false, the view keeps whatever
            // visibility it already had.
            if (showTime)
            {
                TimeStamp.Visibility = ViewStates.Visible;
            }

            float timeWidth = TimeStamp.Paint.MeasureText(timestamp, 0, timestamp.Length);
            var socialbarParams = new RelativeLayout.LayoutParams(-2, -2);
            string anchor = _viewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.AnnotationPosition;
            // The value "right", in any letter case, pins the social bar to the cell's right edge.
            // Any other value places it directly after the timestamp.
            if (anchor.ToLower() == "right")
                socialbarParams.AddRule(LayoutRules.AlignParentRight);
            else
                socialbarParams.AddRule(LayoutRules.RightOf, TimeStamp.Id);

            Social.LayoutParameters = socialbarParams;

            var iconAttributes = new IconAttributes(_viewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.AnnotationIconAttributes);

            if (showSocialIcons)
            {
                DroidViewUtilities.BuildSocialBarView(Annotations, item, Social, iconAttributes);
                // The view's width comes from its last layout pass, so it may not yet include the
                // icons just built. The bar is hidden when it and the time would overflow: 400 +
                // 120 > 501 hides it.
                int socialNetworkIconsWidth = Social.Width;
                Social.Visibility = socialNetworkIconsWidth + timeWidth > socialbarWidth ? ViewStates.Gone : ViewStates.Visible;
            }
            else
            {
                Social.Visibility = ViewStates.Gone;
            }
        }
    }
}

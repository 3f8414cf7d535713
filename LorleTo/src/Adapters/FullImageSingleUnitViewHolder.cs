/*
 * Sets up and fills a full-image article cell: category, title, timestamp, social annotations, a
 * bookmark icon and one tappable link row. Initialize must run first. It caches the view model and
 * item attributes, finds the child views, and applies fonts, colors, padding and social-bar
 * placement from the view model's column attributes. It finishes by styling the link row through
 * BuildLink. BindLink then puts a link's text in that row and stores the link's position in the
 * row's Tag; LinkClick reads the position back and opens the matching entry of _activeArticle's
 * Links through the view model's command.
 */
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Evtevel.Core.Converters;
using Evtevel.Core.Helpers;
using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;
using LorleTo.Controls;
using LorleTo.Controls.MainCanvas;
using LorleTo.Utilities;
using Evtevel.Plugin.FontsManager;
using Evtevel.Plugin.Logger;
using Synolor.Core.Helpers;
using Synolor.Droid;
using Evtevel.Plugins.Ads.Droid;
using System;
using System.Collections.Generic;

namespace LorleTo.Adapters
{
    /// <summary>
    /// Adds the category, title, link row and bookmark handling to the shared image, annotation and
    /// loading helpers it inherits.
    /// </summary>
    internal class FullImageSingleUnitViewHolder : PhoneSingleUnitViewHolder
    {
        protected LinearLayout _content;
        /// <summary>
        /// Every link view that BindLink hooked LinkClick onto, kept so ClearLinksList can unhook
        /// each handler again; stays null until the first BindLink.
        /// </summary>
        protected List<LinearLayout> _linksLayouts;


        protected TextView _category;
        protected TextView _title;
        protected RelativeLayout _annotations;
        protected TextView _time;
        protected RelativeLayout _social;
        protected ImageView _bookmarkIcon;
        /// <summary>
        /// Copied from the column attributes' Category flag; when false, Initialize hides the
        /// category view.
        /// </summary>
        protected bool _showCategory;

        private static readonly ILog Logger = LogManager.GetLogger("FullImageSingleUnitViewHolder");
        private static int MaxNumberLinks = 2;
        /// <summary>
        /// Link text size in density-independent pixels, because BuildLink passes
        /// ComplexUnitType.Dip with it.
        /// </summary>
        private const int LINK_TEXT_SIZE = 16;

        public FullImageSingleUnitViewHolder()
        {

        }

        public override void Initialize(View view, ListItemAttributes itemAttributes, MainCanvasViewModel viewModel)
        {
            // Manager instantiation
            FontManager = Mvx.Resolve<IFontManager<Typeface>>();

            // Cache attributes
            ItemAttributes = itemAttributes;
            ViewModel = viewModel;

            // Instantiate members
            _content = view.FindViewById<LinearLayout>(Resource.Id.content);
            // The category view may be absent from the layout, so later steps null-check it;
            // title, time, annotations and social are used without checks and must exist.
            _category = view.FindViewById<TextView>(Resource.Id.category);
            _title = view.FindViewById<TextView>(Resource.Id.title);
            _annotations = view.FindViewById<RelativeLayout>(Resource.Id.annotations);
            _time = view.FindViewById<TextView>(Resource.Id.time);
            _social = view.FindViewById<RelativeLayout>(Resource.Id.social);

            var attributes = viewModel.ApplicationAttributes.MobileLayout.ColumnAttributes;

            _showCategory = attributes.Category;       // Default

            _bookmarkIcon = view.FindViewById<ImageView>(Resource.Id.bookmark);
            // The color string is read with Color.ParseColor, which throws on a string it cannot
            // parse; the icon is tinted through a color filter rather than replaced.
            _bookmarkIcon.SetColorFilter(Color.ParseColor(ViewModel.BookmarkIconColor));

            // Text padding
            DroidViewUtilities.SetImageBrowseContentPadding(viewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.OverlayPadding, _content);

            // Layout margin
            view.SetPadding(ItemAttributes.CellMargin, ItemAttributes.CellMargin / 2, ItemAttributes.CellMargin, ItemAttributes.CellMargin / 2);

            // One typeface serves category, title and time, and each view takes its own style from
            // its font attributes; only the title gets an explicit color here.
            var fontTypeface = FontManager.GetTypeFace(ViewModel.ApplicationAttributes.General.GeneralAttrs.FontType, string.Empty);

            var categoryFontAttributes = new FontAttributes(ViewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.CategoryFontAttributes);
            // Font sizes, color and styles; Page FAB-47

            var titleAttributes = new FontAttributes(ViewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.TitleFontAttributes);

            var timestampAttributes = new FontAttributes(ViewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.TimestampFontAttributes);

            if (_category != null)
            {
                _category.SetTypeface(fontTypeface, DroidUtils.GetTypefaceStyle(categoryFontAttributes.Style));
            }

            _title.SetTypeface(fontTypeface, DroidUtils.GetTypefaceStyle(titleAttributes.Style));
            _title.SetTextColor(Color.ParseColor(titleAttributes.Color));

            _time.SetTypeface(fontTypeface, DroidUtils.GetTypefaceStyle(timestampAttributes.Style));


            var outValue = new TypedValue();
            view.Context.Resources.GetValue(Resource.Dimension.full_image_blw_caption_blw, outValue, true);

            var social_lparams = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.WrapContent, RelativeLayout.LayoutParams.WrapContent);

            // Placement rule: "right" in any letter case pins the social bar to the parent's right
            // edge, and any other value puts it directly right of the time view; BuildAnnotations
            // applies the same rule again at bind time.
            if (ViewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.AnnotationPosition.ToLower() == "right")
            {
                social_lparams.AddRule(LayoutRules.AlignParentRight);
            }
            else
            {
                social_lparams.AddRule(LayoutRules.RightOf, _time.Id);
            }

            _social.LayoutParameters = social_lparams;

            // The category is only ever hidden here, never made visible again, so the flag is
            // applied once per holder.
            if (!_showCategory && _category != null)      // Default
            {
                _category.Visibility = ViewStates.Gone;
            }

            // BuildLink reads FontManager, ViewModel and _content, so it has to come after they
            // are assigned above.
            BuildLink();
        }

        /// <summary>
        /// Updates only the likes count and looks up social_likes inside _social on each call, so
        /// the social bar must already contain that TextView.
        /// </summary>
        public void UpdateLikesText(ActiveArticle activeArticle)
        {
            TextView social_likes = _social.FindViewById<TextView>(Resource.Id.social_likes);
            social_likes.Text = activeArticle.Annotations.Likes.ToString();
        }

        private void BuildLink()
        {
            Typeface fontTypeface = FontManager.GetTypeFace(
                ViewModel.ApplicationAttributes.General.GeneralAttrs.FontType, string.Empty);
            var attrsRunning = new FontAttributes(ViewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.RunningFontAttributes);
            var attrsTitle = new FontAttributes(ViewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.TitleFontAttributes);

            // The link row is made visible as soon as it is styled; ClearLinkView is what hides
            // it.
            LinearLayout linkView = _content.FindViewById<LinearLayout>(Resource.Id.lastViewedLink);
            linkView.Visibility = ViewStates.Visible;

            EllipsizingTextViewSharp linkText = _content.FindViewById<EllipsizingTextViewSharp>(Resource.Id.lastViewedText);
            linkText.SetTextSize(ComplexUnitType.Dip, FullImageSingleUnitViewHolder.LINK_TEXT_SIZE);
            linkText.SetTypeface(fontTypeface, DroidUtils.GetTypefaceStyle(attrsRunning.Style));

            // Font sizes, color and styles; Page FAB-47
            int[][] states = new int[][] {
                new int[] { -global::Android.Resource.Attribute.StatePressed},   // unpressed
                new int[] { global::Android.Resource.Attribute.StatePressed}   // pressed
            };

            // Each color pairs with the state set at the same index, and ColorStateList uses the
            // first set that matches. The negated pressed attribute matches whenever the row is
            // not pressed and gives the running-text color; while pressed, the
            // synolor_redTransparent resource color applies.
            int[] colors = new int[] {
                Color.ParseColor(attrsRunning.Color),
                _content.Resources.GetColor(Resource.Color.synolor_redTransparent)
            };
            var colorStateList = new global::Android.Content.Res.ColorStateList(states, colors);
            linkText.SetTextColor(colorStateList);

            ImageView _arrowLink = _content.FindViewById<ImageView>(Resource.Id.arrowLink);
            // The arrow is tinted with the title color, not the running-text color used for the
            // link text.
            _arrowLink.SetColorFilter(Color.ParseColor(attrsTitle.Color));
        }

        protected void ClearLinkView()
        {
            LinearLayout linkView = _content.FindViewById<LinearLayout>(Resource.Id.lastViewedLink);
            // After hiding the row, the handlers are removed so the hidden row no longer reacts to
            // clicks.
            linkView.Visibility = ViewStates.Gone;
            this.ClearLinksList();
        }

        protected void ClearLinksList()
        {
            // Nothing has been bound yet, so there is nothing to unhook.
            if (_linksLayouts == null) { return; }

            foreach (var linkLayout in _linksLayouts)
            {
                // Views are reused, so without this each rebind would add another LinkClick
                // handler and a single tap would run the open command several times.
                linkLayout.Click -= LinkClick;
            }

            _linksLayouts.Clear();
            this._linksLayouts.DisposeIfDisposable();
        }

        protected void BindLink(Link articleLink, int position, bool isViewed)
        {
            LinearLayout linkView = _content.FindViewById<LinearLayout>(Resource.Id.lastViewedLink);      // lastViewedLink holds the link view in the layout 
            linkView.Visibility = ViewStates.Visible;

            EllipsizingTextViewSharp linkText = _content.FindViewById<EllipsizingTextViewSharp>(Resource.Id.lastViewedText);
            linkText.Text = articleLink.DisplayText;
            if (isViewed)
            {
                // Viewed links are drawn at half opacity.
                linkText.Alpha = 0.50f;
            }
            // LinkClick recovers this position to choose the entry of TheItem.Links: a Tag of 1
            // opens Links[1].
            linkView.Tag = position;
            // Each call adds one more handler, and _linksLayouts records the view so
            // ClearLinksList can remove it.
            linkView.Click += LinkClick;

            if (_linksLayouts == null)
            {
                _linksLayouts = new List<LinearLayout>();
            }

            _linksLayouts.Add(linkView);

        }

        private void LinkClick(object sender, EventArgs e)
        {
            // Ignores a sender that is not a LinearLayout, a missing Tag or a Tag that does not
            // parse as an int. The Tag comes back as a Java object, so it is turned into text and
            // parsed to get the int that BindLink stored.
            var link = sender as LinearLayout;
            if (link == null) { return; }

            if (link.Tag == null) { return; }

            int pos;
            if (!int.TryParse(link.Tag.ToString(), out pos)) { return; }

            // Bounds check: with two links only positions 0 and 1 open anything. _activeArticle
            // must already hold the article whose links were bound, because this holder's DoBind
            // does not assign it.
            if (pos < _activeArticle.TheItem.Links.Count && pos >= 0)
            {
                var command = this.ViewModel.OpenArticleByUrlCommand;
                command.Execute(_activeArticle.TheItem.Links[pos]);  
            }
        }
            

        public override void DoBind(ActiveArticle activeArticle)
        {
            // This overload fills only the timestamp and social bar inside the annotations layout;
            // it sets no title text or link.
            BuildAnnotations(activeArticle, _annotations);
        }

        public override void DoBind(ActiveArticle activeArticle, bool showBorder)
        {

        }
    }
}

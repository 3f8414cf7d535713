/*
 * Base cell for the package-D layout: a RelativeLayout holding a title at the top, an annotations
 * line at the bottom and a bookmark icon at the end edge. Build reads the article, view model and
 * font manager, so it relies on the fields the four-argument constructor sets. It creates and
 * places the views, then subscribes to the article, its item and the view model. The handlers grey
 * out the text once the item is viewed and move padding when the bookmark state changes. In
 * bookmark edit mode they refresh the icon and remove the bookmark on an icon click; Dispose
 * detaches them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Cirrious.CrossCore.Droid;
using Evtevel.Core.ViewModels;
using LorleTo.Utilities;
using Evtevel.Plugin.FontsManager;
using Synolor.Core.Templates;
using Synolor.Droid;

namespace LorleTo.Controls.MainCanvas.PackageD
{
    public class SmallCellPackageD : RelativeLayout, ICellBuilder
    {
        protected ArticleSection _articleSection;
        protected ActiveArticle _activeArticle;
        protected EllipsizingTextViewSharp _title;
        protected TextView _annotations;
        protected ImageView _BookmarkIcon;

        private IFontManager<Typeface> _fontManager;

        private Context _context;

        /// <summary>
        /// The section's Item must be an ActiveArticle: the as cast yields null otherwise, and
        /// Build would fail on its first use.
        /// </summary>
        public SmallCellPackageD(Context context, ArticleSection articleSection, MainCanvasViewModel viewModel, IFontManager<Typeface> fontManager)
            : base(context)
        {
            _articleSection = articleSection;
            _activeArticle = articleSection.Item as ActiveArticle;
            ViewModel = viewModel;
            _fontManager = fontManager;

            _context = context;
        }

        /// <summary>
        /// Leaves the article, view model and font manager unset, although Build needs them.
        /// </summary>
        public SmallCellPackageD(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public SmallCellPackageD(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        protected SmallCellPackageD(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected MainCanvasViewModel ViewModel { get; set; }

        /// <summary>
        /// Title and annotations must exist before AlignView adds them. The icon is added
        /// afterwards, so it is drawn above the title where they overlap.
        /// </summary>
        public virtual void Build()
        {
            BuildTitle();
            BuildAnnotations();
            _activeArticle.TheItem.PropertyChanged += OnArticleItemPropertyChanged;
            int cellPadding = Resources.GetDimensionPixelSize(Resource.Dimension.small_cell_d_padding);
            SetPadding(cellPadding, cellPadding, cellPadding, cellPadding);
            _activeArticle.PropertyChanged += OnActiveArticlePropertyChanged;
            AlignView();
            AddBookmarkIcon();
            ViewModel.PropertyChanged += ContextViewModelOnPropertyChanged;
        }

        /// <summary>
        /// Only the edit-mode flag is watched, and the icon is refreshed only while the bookmarks
        /// channel is chosen and the icon exists.
        /// </summary>
        private void ContextViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsBookmarksChannelEditMode")
            {
                if (ViewModel.MenuViewModel.IsBookmarksChannelChosen && _BookmarkIcon != null)
                {
                    DroidViewUtilities.SetBookmarkIcon(_context, _BookmarkIcon, ViewModel);
                    
                }
            }
            
        }

        /// <summary>
        /// Virtual so subclasses can grey out their own views; the medium cell replaces it.
        /// </summary>
        protected virtual void OnArticleItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "IsViewed":
                    DroidViewUtilities.GreyOutViews(new List<View>{_title, _annotations}, DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL);
                    break;
            }
        }

        /// <summary>
        /// ViewModel is null-checked because only the four-argument constructor sets it, and the
        /// icon exists only after Build.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _activeArticle.PropertyChanged -= OnActiveArticlePropertyChanged;
                _activeArticle.TheItem.PropertyChanged -= OnArticleItemPropertyChanged;
                if (ViewModel != null)
                {
                    ViewModel.PropertyChanged -= ContextViewModelOnPropertyChanged;
                }
                
                
                if (_BookmarkIcon != null)
                {
                    _BookmarkIcon.Click -= OnClickBookmarkIcon;
                }
            }
            base.Dispose(disposing);
        }

        protected virtual void BuildTitle()
        {
            // The medium cell's Below rule for its running text refers to this id.
            _title = new EllipsizingTextViewSharp(Context) { Id = Resource.Id.small_cell_package_c_title };
            _title.SetMaxLines(5);
            _title.SetTextSize(ComplexUnitType.Dip, 26);
            _title.SetTextColor(Color.Black);
            _title.Text = _activeArticle.TheItem.Title;
            // Without a font manager the title keeps the default typeface; its text, size and
            // colour are already set.
            if (_fontManager == null)
            {
                return;
            }

                var serifBold = _fontManager.GetTypeFace("Serif", "Bold");
                _title.SetTypeface(serifBold, serifBold.Style);


        }

        protected virtual void BuildAnnotations()
        {
            _annotations = new TextView(Context);
            // GetTimestampCategory is given the article and the new view to fill.
            DroidViewUtilities.GetTimestampCategory(_activeArticle, _annotations);
        }

        /// <summary>
        /// Title and annotations are sized to their content and pinned to the top and bottom edges;
        /// the medium cell uses its own arrangement methods instead.
        /// </summary>
        protected virtual void AlignView()
        {
            var titleLayoutParams = new LayoutParams(ViewGroup.LayoutParams.WrapContent,
                ViewGroup.LayoutParams.WrapContent);
            titleLayoutParams.AddRule(LayoutRules.AlignParentTop);
            AddView(_title, titleLayoutParams);

            var annotationsLayoutParams = new LayoutParams(ViewGroup.LayoutParams.WrapContent,
            ViewGroup.LayoutParams.WrapContent);
            annotationsLayoutParams.AddRule(LayoutRules.AlignParentBottom);
            AddView(_annotations, annotationsLayoutParams);
        }

        protected ImageView AddBookmarkIcon()
        {
            _BookmarkIcon = new ImageView(Context);
            DroidViewUtilities.SetBookmarkIcon(Context, _BookmarkIcon, ViewModel);
            // Every cell gets the icon, but it is shown only for bookmarked articles;
            // AlignParentEnd puts it on the end edge, the right in left-to-right layouts.
            _BookmarkIcon.Visibility = _activeArticle.IsBookmarkedArticle ? ViewStates.Visible : ViewStates.Gone;
            var bookmarkiconlayoutParams = new LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            bookmarkiconlayoutParams.AddRule(LayoutRules.AlignParentEnd);
            AddView(_BookmarkIcon, bookmarkiconlayoutParams);
            // Detached in Dispose.
            _BookmarkIcon.Click += OnClickBookmarkIcon;
            
            return _BookmarkIcon;
        }

        private void OnClickBookmarkIcon(object sender, EventArgs e)
        {

            // The icon removes a bookmark only in the bookmarks channel while edit mode is on;
            // otherwise the click is ignored.
            if (ViewModel.MenuViewModel.IsBookmarksChannelChosen && ViewModel.IsBookmarksChannelEditMode)
            {
                var animation = AnimationUtils.LoadAnimation(Context, Resource.Animation.bookmark_icon_shrink);
                // The shrink animation runs on the whole cell, not just the icon; FillAfter keeps
                // its final frame on screen.
                StartAnimation(animation);
                animation.FillAfter = true;
                _activeArticle.RemoveBookmarkedArticleCommand.Execute();
            }

        }

        private void IsBookmarkedArticlePropertyChanged()
        {
            try
            {
                // When the article is bookmarked, the cell's padding moves onto the title, whose
                // right padding widens to leave room for the icon; otherwise the padding returns
                // to the cell. Exceptions are logged and swallowed.
                var cellPadding = Resources.GetDimensionPixelSize(Resource.Dimension.small_cell_d_padding);
                if (_activeArticle.IsBookmarkedArticle)
                    _BookmarkIcon.Visibility = ViewStates.Visible;
                else 
                    _BookmarkIcon.Visibility = ViewStates.Gone;

                if (_activeArticle.IsBookmarkedArticle)
                {
                    var titleRightPadding = Resources.GetDimensionPixelSize(Resource.Dimension.small_cell_d_right_padding_icon);
                    _title.SetPadding(cellPadding, cellPadding, titleRightPadding, cellPadding);
                    SetPadding(0, 0, 0, 0);
                }
                else
                {
                    _title.SetPadding(0, 0, 0, 0);
                    SetPadding(cellPadding, cellPadding, cellPadding, cellPadding);
                }

            }
            catch(Exception ex)
            {
                Android.Util.Log.Error("IsBookmarkedArticlePropertyChbanged", "IsBookmarkedArticlePropertyChbangede failed! " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Private and subscribed only by this class's Build; only the bookmark flag is handled.
        /// </summary>
        private void OnActiveArticlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsBookmarkedArticle")
            {
                IsBookmarkedArticlePropertyChanged();
            }
        }
    }
}

/*
 * Supplies the reading pane's comment button as an action-bar view. The icon is tinted with the
 * header menu icon colour when attributes exist, and its click goes directly to the hosting
 * ReadingPaneView's CommentOnItemSelected handler. The class also exposes an ItemSelected event,
 * raised through OnItemSelected. Dispose detaches the click handler.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Evtevel.Core.ViewModels;
using LorleTo.Views;
using Evtevel.Plugin.FontsManager;
using Synolor.Core.Helpers;

namespace LorleTo.ActionProviders
{
    public class CommentReadingPaneActionProvider : ActionProvider
    {
        private ReadingPaneView _readingPaneView;
        private ImageView _commentButton;

        public CommentReadingPaneActionProvider(Context context) : base(context)
        {
            _readingPaneView = context as ReadingPaneView;
            // The context must be a ReadingPaneView, or the cast is null and reading ViewModel
            // throws.
            ViewModel = (context as ReadingPaneView).ViewModel;
        }

        public event EventHandler ItemSelected;

        public ReadingPaneViewModel ViewModel
        {
            get;
            set;
        }

        protected virtual void OnItemSelected()
        {
            // The delegate is copied to a local variable first, so a handler removed between the
            // null check and the call cannot cause a null invocation.
            EventHandler eventHandler = ItemSelected;
            if (eventHandler != null)
            {
                eventHandler(this,EventArgs.Empty);
            }
        }

        public override View OnCreateActionView()
        {
            var inflater = LayoutInflater.FromContext(_readingPaneView);
            var view = inflater.Inflate(Resource.Layout.ReadingPaneCommentActionView, null);
            _commentButton = (ImageView)view.FindViewById(Resource.Id.readingPaneCommentImageView);
            
            if (ViewModel.ApplicationAttributes != null)
            {
                var menuIconAttributes = new IconAttributes(ViewModel.ApplicationAttributes.Header.Attributes.MenuIconAttributes);
                _commentButton.SetColorFilter(Color.ParseColor(menuIconAttributes.Color));
            }

            // The reading pane decides what a comment tap does; this provider only forwards the
            // click.
            _commentButton.Click += _readingPaneView.CommentOnItemSelected;

            return view;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_commentButton != null)
                    _commentButton.Click -= _readingPaneView.CommentOnItemSelected;
            }
            base.Dispose(disposing);
        }
    }
}

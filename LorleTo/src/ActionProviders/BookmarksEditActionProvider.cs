/*
 * Provides the main canvas's text edit button, which switches bookmark-channel edit mode on and
 * off. The button is inflated through MvvmCross binding, styled from the application attributes,
 * and starts hidden. It becomes visible only when the menu reports the bookmarks channel as chosen
 * and the main view model has items. A single handler listens to both the main view model and its
 * MenuViewModel. Leaving edit mode runs the completion command and restarts the view pager.
 */
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.ViewModels;
using Evtevel.Core.ViewModels;
using LorleTo.Views;
using Evtevel.Plugin.FontsManager;
using Synolor.Core.Helpers;

namespace LorleTo.ActionProviders
{
    internal class BookmarksEditActionProvider : ActionProvider
    {
        private TextView _editButton;
        private readonly MainCanvasView _mainCanvasView;

        public BookmarksEditActionProvider(Context context) : base(context)
        {
            // The context must be a MainCanvasView; otherwise the cast yields null and reading
            // ViewModel throws.
            ViewModel = (context as MainCanvasView).ViewModel;
            _mainCanvasView = context as MainCanvasView;
        }

        private MainCanvasViewModel ViewModel
        {
            get;
            set;
        }

        public override View OnCreateActionView()
        {
            // BindingInflate uses the activity's MvvmCross binding context, so any bindings
            // declared in the layout are applied.
            var view = _mainCanvasView.BindingInflate(Resource.Layout.ActionBarEditTextView, null);
            _editButton = (TextView)view.FindViewById(Resource.Id.editButton);
            SetAttributes();
            _editButton.Click += OnButtonClick;
            // The button stays hidden until an IsBookmarksChannelChosen notification arrives.
            _editButton.Visibility = ViewStates.Gone;
            ViewModel.PropertyChanged += ViewModelOnPropertyChanged;
            // Both sources share one handler that checks only the property name, so an
            // "ApplicationAttributes" change from either source restyles the button.
            ViewModel.MenuViewModel.PropertyChanged += ViewModelOnPropertyChanged;

            return view;
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("ApplicationAttributes"))
            {
                SetAttributes();
            }
            else if (e.PropertyName.Equals("IsBookmarksChannelChosen"))
            {
                // For example, with the bookmarks channel chosen but Items.Count 0, the button
                // stays Gone. Items is checked only when this notification arrives, so later
                // changes to the item count do not update visibility.
                _editButton.Visibility = ViewModel.MenuViewModel.IsBookmarksChannelChosen && ViewModel.Items.Count > 0
                    ? ViewStates.Visible
                    : ViewStates.Gone;
            }
        }

        private void SetAttributes()
        {
            // Before attributes load, the button keeps its layout defaults; the later
            // ApplicationAttributes notification calls this again.
            if (ViewModel == null || ViewModel.ApplicationAttributes == null) return;

            var iconAttributes = new IconAttributes(ViewModel.ApplicationAttributes.Header.Attributes.MenuIconAttributes);
            _editButton.SetTextColor(Android.Graphics.Color.ParseColor(iconAttributes.Color));
            // The font manager is resolved from the MvvmCross container on each call rather than
            // cached.
            var fontManager = Mvx.Resolve<IFontManager<Typeface>>();
            var typeFace = fontManager.GetTypeFace(ViewModel.ApplicationAttributes.General.GeneralAttrs.FontType,
                string.Empty);
            _editButton.SetTypeface(typeFace, TypefaceStyle.Normal);
        }

        private void OnButtonClick(object sender, System.EventArgs e)
        {
            // A tap that turns the flag from true to false ends editing; a tap that turns it from
            // false to true only sets the flag.
            ViewModel.IsBookmarksChannelEditMode = !ViewModel.IsBookmarksChannelEditMode;
            if (!ViewModel.IsBookmarksChannelEditMode)
            {
                ViewModel.BookmarksChannelEditCompleteCommand.Execute();
                _mainCanvasView.ViewPagerOnStart();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (ViewModel != null)
                {
                    ViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
                    if (ViewModel.MenuViewModel != null)
                        ViewModel.MenuViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
                }
                if (_editButton != null)
                    _editButton.Click -= OnButtonClick;
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Supplies the reading pane's share icon as an action-bar view and keeps its tint in line with the
 * application attributes. The icon is tinted at creation when attributes exist, and tinted again
 * on each ApplicationAttributes notification whose Header is set. No click is wired here. As a
 * PopupWindow.IOnDismissListener, it sets ShouldHideActionBar to true when a popup it listens to
 * closes. Dispose removes the view-model subscription.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Evtevel.Core.ViewModels;
using LorleTo.Views;
using Evtevel.Plugin.FontsManager;
using Synolor.Core.Helpers;
using Synolor.Droid;

namespace LorleTo.ActionProviders
{
    public class ShareReadingPaneActionProvider : ActionProvider, PopupWindow.IOnDismissListener
    {
        private readonly ReadingPaneView _readingPaneView;
        private ImageView _shareActionButton;

        public ShareReadingPaneActionProvider(Context context)
            : base(context)
        {
            _readingPaneView = context as ReadingPaneView;
            // The context must be a ReadingPaneView, or the cast is null and reading ViewModel
            // throws.
            ViewModel = (context as ReadingPaneView).ViewModel;
        }

        public ReadingPaneViewModel ViewModel
        {
            get;
            set;
        }

        public override View OnCreateActionView()
        {
            var fontsManager = Mvx.Resolve<IFontManager<Typeface>>();
            var typeFace = fontsManager.GetTypeFace(DroidAttributes.TORVEDOR_TYPEFACE_URI);
            var inflater = LayoutInflater.FromContext(_readingPaneView);
            var view = inflater.Inflate(Resource.Layout.ReadingPaneShareActionView, null);
            _shareActionButton = (ImageView) view.FindViewById(Resource.Id.readingPaneShareImageView);

            if (ViewModel.ApplicationAttributes != null)
            {
                SetApplicationAttributes(ViewModel.ApplicationAttributes.Header.Attributes.MenuIconAttributes);
            }
            // The subscription lasts until Dispose, which removes it.
            ViewModel.PropertyChanged += ViewModelOnPropertyChanged;
            return view;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (ViewModel != null)
                    ViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
            }

            base.Dispose(disposing);
        }

        private void ViewModelOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // A notification whose attributes have no Header leaves the previous tint in place.
            if (propertyChangedEventArgs.PropertyName.Equals("ApplicationAttributes") &&
                ViewModel.ApplicationAttributes.Header != null)
            {
                SetApplicationAttributes(ViewModel.ApplicationAttributes.Header.Attributes.MenuIconAttributes);
            }
        }

        private void SetApplicationAttributes(string attributes)
        {
            var menuIconAttributes = new Synolor.Core.Helpers.IconAttributes(attributes);
            // ParseColor throws on a colour string it cannot parse.
            _shareActionButton.SetColorFilter(Android.Graphics.Color.ParseColor(menuIconAttributes.Color));
        }

        public void OnDismiss()
        {
            // Hiding the action bar again after a popup closes matches the overflow provider's
            // OnDismiss.
            ViewModel.ShouldHideActionBar = true;
        }
    }
}

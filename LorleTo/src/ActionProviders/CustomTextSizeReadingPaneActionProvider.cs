/*
 * Supplies the reading pane's text-size icon as an action-bar view. The icon is tinted with the
 * header menu icon colour only if the attributes are already available when the view is created.
 * There is no click handler or view-model subscription here, so there is nothing to release and no
 * Dispose override.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Evtevel.Core.ViewModels;
using LorleTo.Views;
using Synolor.Core.Helpers;

namespace LorleTo.ActionProviders
{
    public class CustomTextSizeReadingPaneActionProvider : ActionProvider
    {
        private ImageView _textSizeActionButton;
        private readonly ReadingPaneView _readingPaneView;

        public CustomTextSizeReadingPaneActionProvider(Context context)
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
            var inflater = LayoutInflater.FromContext(_readingPaneView);
            var view = inflater.Inflate(Resource.Layout.ReadingPaneTextSizeActionView, null);
            _textSizeActionButton = view.FindViewById<ImageView>(Resource.Id.readingPaneFontSizeImageView);
            // When the attributes are null at creation, the icon stays untinted, because no later
            // attribute change is handled.
            if (ViewModel.ApplicationAttributes != null)
            {
                SetApplicationAttributes(ViewModel.ApplicationAttributes.Header.Attributes.MenuIconAttributes);
            }

            return view;
        }

        private void SetApplicationAttributes(string attributes)
        {
            var menuIconAttributes = new IconAttributes(attributes);
            // ParseColor throws on a colour string it cannot parse.
            _textSizeActionButton.SetColorFilter(Android.Graphics.Color.ParseColor(menuIconAttributes.Color));
        }
    }
}

/*
 * Supplies a ViewPager with one MainCanvasFragmentPage per template item of a MainCanvasViewModel
 * taken from the binding context. The constructor subscribes to the view model's PropertyChanged
 * and Dispose removes that handler, so both share the _viewModel reference. Count and GetItem read
 * the same TemplateItems list, and an empty list still yields one page built with a null item.
 */
using System.ComponentModel;
using Android.App;
using Android.Content;
using Android.Support.V13.App;
using Android.Support.V4.View;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Evtevel.Core.ViewModels;
using Evtevel.Plugin.Logger;
using Synolor.Core.Templates;
using Java.Lang;
using Java.Security;



namespace LorleTo.Fragments
{
    // View Pager Adapter extended from FragmentStatePagerAdapter instead of FragmentPagerAdapter
   public class MvxMainCanvasViewPagerFragmentAdapter :
        FragmentStatePagerAdapter
    {
        private static readonly ILog Logger = LogManager.GetLogger("MvxMainCanvasViewPagerFragmentAdapter");

        private readonly MainCanvasViewModel _viewModel;


        public MvxMainCanvasViewPagerFragmentAdapter(
            Context context,
            FragmentManager fragmentManager,
            IMvxAndroidBindingContext bindingContext)
            : base(fragmentManager )
        {
            // The cast throws if the DataContext is some other type.
            _viewModel = (MainCanvasViewModel)bindingContext.DataContext;
            _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }
        
        /// <summary>
        /// Runtime handle constructor: _viewModel stays null, so Count reports 0 and Dispose skips
        /// unsubscribing.
        /// </summary>
        public MvxMainCanvasViewPagerFragmentAdapter(System.IntPtr ptr, Android.Runtime.JniHandleOwnership handle)
            : base(ptr, handle)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _viewModel != null)
            {
                // Unhooking here keeps the view model from holding this adapter alive through its
                // event.
                _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
                Logger.Info("Disposing _viewModel.PropertyChanged -= ViewModelOnPropertyChanged");
            }

            base.Dispose(disposing);
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only logs the current Count, for these two property names.
            if (propertyChangedEventArgs.PropertyName.Equals("ApplicationAttributes")||propertyChangedEventArgs.PropertyName.Equals("TemplateItems"))
            {
                Logger.InfoFormat("NotifyDataSetChanged() from Adapter, TemplateItems Count = {0}", Count);

            }
        }

       public override int Count
        {
            get
            {
                if(_viewModel == null || _viewModel.TemplateItems == null)
                {
                    return 0;
                }
                // always have at least 1 item in our count...
                // For this to work, GetItem can't return null
                return _viewModel.TemplateItems.Count > 0 ? _viewModel.TemplateItems.Count : 1;
            }
        }
        public override int GetItemPosition(Java.Lang.Object obj)
        {
            // Returning PositionNone makes the pager treat every page as changed, so it destroys
            // and recreates pages on each data-set change.
            return PositionNone;
        }
        public override Android.App.Fragment GetItem(int position)
        {
            // When the list is empty, position 0 gets a null item to fill the single page that
            // Count reports.
            ITemplateItemsLayout item = _viewModel.TemplateItems.Count > 0 ? _viewModel.TemplateItems[position] : null;
            var fragment = new MainCanvasFragmentPage(_viewModel, item);
            fragment.ViewModel = _viewModel;
            return fragment;

        }
        
        protected virtual string FragmentJavaName(System.Type fragmentType)
        {
            var nameSpace = fragmentType.Namespace ?? string.Empty;
            // For example, namespace LorleTo.Fragments with type Foo gives
            // "lorleto.fragments.Foo", and no namespace gives just "Foo".
            if (nameSpace.Length > 0)
                nameSpace = nameSpace.ToLowerInvariant() + ".";

            return nameSpace + fragmentType.Name;
        }
  }
}

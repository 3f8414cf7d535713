/*
 * Makes a fragment activity take part in MvvmCross data binding. The constructor creates a binding
 * context owned by this activity. DataContext and ViewModel read and write through that context.
 * SetContentView inflates layouts with BindingInflate, so bindings declared in the layout attach
 * to the same context.
 */
using Android.App;
using Android.Content;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.ViewModels;

namespace LorleTo.Activities
{
    public class MvxFragmentActivity : MvxEventSourceFragmentActivity, IMvxAndroidView, IMvxBindingContextOwner
    {
        protected MvxFragmentActivity()
        {
            // The context must exist before any DataContext or ViewModel access, because both
            // properties dereference it.
            BindingContext = new MvxAndroidBindingContext(this, this);
            this.AddEventListeners();
        }

        #region IMvxAndroidView Implemenation
        public object DataContext {
            get { return BindingContext.DataContext; }
            set { BindingContext.DataContext = value; }
        }

        public IMvxViewModel ViewModel {
            // Returns null when the data context is not an IMvxViewModel.
            get { return DataContext as IMvxViewModel; }
            set
            {
                DataContext = value;
                // OnViewModelSet runs after the data context is assigned, so overrides already see
                // the new model.
                OnViewModelSet();
            }
        }
        public void MvxInternalStartActivityForResult (Intent intent, int requestCode)
        {
            StartActivityForResult(intent, requestCode);
        }
        protected virtual void OnViewModelSet ()
        {
        }
        #endregion

        public IMvxBindingContext BindingContext { get; set; }

        public override void SetContentView (int layoutResId)
        {
            // Inflated with no parent, then set as the whole content view.
            var view = this.BindingInflate (layoutResId, null);
            SetContentView (view);
        }
    }
}

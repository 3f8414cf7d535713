/*
 * Fragment that adds nothing to the base MvxFragment; both its constructor and its OnCreate only
 * defer to the base class.
 */
using Android.App;
using Android.Nfc;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.Droid.FullFragging.Fragments;
using Evtevel.Core.Helpers;

namespace LorleTo.Fragments
{
    public class MenuSubSectionFragment : MvxFragment
    {
        public MenuSubSectionFragment()
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }
}

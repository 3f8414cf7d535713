using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

using Com.Ixdevia.Android;
using Com.Ixdevia.Android.Model;
using Com.Ixdevia.Android.Activities;
using Cirrious.CrossCore;
using Evtevel.Core;

namespace LorleTo.PressPlusActivityes
{
}

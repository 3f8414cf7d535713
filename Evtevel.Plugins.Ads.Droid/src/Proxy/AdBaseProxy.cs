/*
 * Base class for the provider proxies. It stores the provider name, defaults both capability flags
 * to false and both load methods to null, so a subclass opts in by overriding them. Its static
 * helpers give the current top activity from MvvmCross and post work to the UI thread.
 */
using System;
using Android.App;
using Android.OS;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid.Platform;
using Evtevel.Ads.Core.Objects;
using Evtevel.Plugins.Ads.Models;

namespace Evtevel.Plugins.Ads.Proxy
{
    abstract class AdBaseProxy : Java.Lang.Object, IAdsSdk
    {
        private string _name;

        protected AdBaseProxy(string name)
        {
            _name = name;
        }

        public string Name
        {
            get { return _name; }
        }

        public virtual bool HasInterstitial
        {
            get { return false; }
        }

        public virtual bool HasBanner
        {
            get { return false; }
        }

        public virtual IAdInterstitial LoadInterstitial(AdRequest adRequest, bool showOnLoad, IAdListener adListener)
        {
            return null;
        }

        public virtual IAdView LoadBanner(AdRequest adRequest, IAdListener adListener)
        {
            return null;
        }

        public static Activity TopActivity
        {
            get
            {
                var currectTopActivity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>();
                if (currectTopActivity == null)
                {
                    return null;
                }

                return currectTopActivity.Activity;
            }
        }

        public static void RunOnUiThread(Action a)
        {
            // Post is asynchronous: the action runs later on the main thread even when called from
            // that thread, so the caller continues before the action runs.
            Android.App.Application.SynchronizationContext.Post(
                  o => { a.Invoke(); }, null);
        }
    }
}

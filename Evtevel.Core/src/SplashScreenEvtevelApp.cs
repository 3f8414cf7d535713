/*
 * App variant that registers an AppStart with the splash enabled. Start then shows
 * SplashScreenViewModel and uses asynchronous factory init whenever no force reload is pending.
 */
using Cirrious.MvvmCross.ViewModels;
using Cirrious.CrossCore;
namespace Evtevel.Core
{
    public class SplashScreenEvtevelApp
        : BaseEvtevelApp
    {
        public SplashScreenEvtevelApp()
        {
            InitialiseStartNavigation();
        }

        protected sealed override void InitialiseStartNavigation()
        {
            var appStart = new AppStart(true);
            Mvx.RegisterSingleton<IMvxAppStart>(appStart);
        }
    }
}

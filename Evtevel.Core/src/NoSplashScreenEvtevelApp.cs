/*
 * App variant that registers an AppStart with the splash disabled. The splash then appears only on
 * a first iOS launch or an iOS force reload.
 */
using Cirrious.MvvmCross.ViewModels;
using Cirrious.CrossCore;
namespace Evtevel.Core
{
    public class NoSplashScreenEvtevelApp
        : BaseEvtevelApp
    {
        public NoSplashScreenEvtevelApp()
        {
            InitialiseStartNavigation();
        }

        protected sealed override void InitialiseStartNavigation()
        {
            var appStart = new AppStart(false);
            Mvx.RegisterSingleton<IMvxAppStart>(appStart);
        }
    }
}

using Cirrious.CrossCore;
using Cirrious.CrossCore.Plugins;

namespace Evtevel.Plugins.Ads
{
    ///<summary>
    ///Plugin Loader Object for the PCL portion of the Evtevel.Plugins.Ads plugin
    ///</summary>
    public class PluginLoader : IMvxPluginLoader
    {
        ///<summary>
        ///Creates/Returns Singleton instance 
        ///</summary>
        public static readonly PluginLoader Instance = new PluginLoader();
        ///<summary>
        ///Parameterless Constructor
        ///</summary>
        public PluginLoader()
        { }

        ///<summary>
        ///Call this method with all defaults
        ///</summary>
        public void EnsureLoaded()
        {
            // Requires the MvvmCross IoC container to already have a plugin manager registered,
            // otherwise resolving fails.
            var mgr = Mvx.Resolve<IMvxPluginManager>();
            // Loads the platform-specific part of this plugin; the generic type picks which
            // plugin.
            mgr.EnsurePlatformAdaptionLoaded<PluginLoader>();
        }
    }
}

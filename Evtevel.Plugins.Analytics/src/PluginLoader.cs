/*
 * MvvmCross plugin loader: EnsureLoaded resolves the plugin manager and asks it to load this
 * plugin's platform-specific adaptation, and Instance offers a shared loader.
 */
namespace Evtevel.Plugins.Analytics
{
    using Cirrious.CrossCore;
    using Cirrious.CrossCore.Plugins;

    public class PluginLoader
        : IMvxPluginLoader
    {		
        public static readonly PluginLoader Instance = new PluginLoader();
		
        public PluginLoader()
        {
        }
        
        public void EnsureLoaded()
        {
            var manager = Mvx.Resolve<IMvxPluginManager>();
            manager.EnsurePlatformAdaptionLoaded<PluginLoader>();
        }
    }
}

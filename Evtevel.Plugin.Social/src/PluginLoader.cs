/*
 * MvvmCross plugin loader: EnsureLoaded resolves the plugin manager through Mvx and asks it to
 * load the platform-specific part of this plugin.
 */
using Cirrious.CrossCore;
using Cirrious.CrossCore.Plugins;

namespace Evtevel.Plugin.Social
{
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

using Cirrious.CrossCore.Plugins;

namespace LorleTo.Bootstrap
{
    /// <summary>
    /// Lets MvvmCross load the Evtevel plugin at startup.
    /// </summary>
    public class EvtevelPluginBootstrap : MvxPluginBootstrapAction<Evtevel.Plugin.PluginLoader>
    {
    }
}

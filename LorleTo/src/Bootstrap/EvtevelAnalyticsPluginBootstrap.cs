/*
 * Registers the Evtevel analytics plugin loader so MvvmCross loads it.
 */
using Cirrious.CrossCore.Plugins;
using Evtevel.Plugins.Analytics;

namespace LorleTo.Bootstrap
{
    class EvtevelAnalyticsPluginBootstrap : MvxPluginBootstrapAction<PluginLoader>
    {
    }
}

/*
 * Declares, through its base type argument, that MvvmCross bootstrap loads the ThreadUtils plugin.
 */
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins.ThreadUtils;

namespace Evtevel.Plugin.Droid.Bootstrap
{
    public class ThreadUtilsPluginBootstrap
        : MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.ThreadUtils.PluginLoader>
    {
    }
}

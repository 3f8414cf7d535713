/*
 * Registers the user interaction plugin loader so MvvmCross loads it.
 */
using Cirrious.CrossCore.Plugins;
using Chance.MvvmCross.Plugins.UserInteraction;

namespace LorleTo.Bootstrap
{
    public class UserInteractionPluginBootstrap : MvxPluginBootstrapAction<PluginLoader>
    {
    }
}

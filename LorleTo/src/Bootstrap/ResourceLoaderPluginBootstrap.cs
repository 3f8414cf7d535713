/*
 * Has MvvmCross load the resource loader plugin through its loader.
 */
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins.ResourceLoader;

namespace LorleTo.Bootstrap
{

    public class ResourceLoaderPluginBootstrap
		: MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.ResourceLoader.PluginLoader>
    {
    }
}

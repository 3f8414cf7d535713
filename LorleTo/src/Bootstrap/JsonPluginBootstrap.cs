/*
 * Has MvvmCross load the Json plugin through its loader.
 */
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins.File;

namespace LorleTo.Bootstrap
{

	public class JsonPluginBootstrap 
		: MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.Json.PluginLoader>
    {
    }
}

/*
 * Has MvvmCross load the file plugin through its loader.
 */
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins.File;

namespace LorleTo.Bootstrap
{

	public class FilePluginBootstrap 
		: MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.File.PluginLoader>
    {
    }
}

/*
 * Has MvvmCross load the location plugin through its loader.
 */
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins.Location;

namespace LorleTo.Bootstrap
{

	public class LocationPluginBootstrap 
		: MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.Location.PluginLoader>
    {
    }
}

/*
 * Has MvvmCross load the network plugin through its loader.
 */
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins.Network;

namespace LorleTo.Bootstrap
{

	public class NetworkPluginBootstrap 
		: MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.Network.PluginLoader>
    {
    }
}

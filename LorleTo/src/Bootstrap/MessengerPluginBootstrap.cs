/*
 * Has MvvmCross load the messenger plugin through its loader.
 */
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins.Messenger;

namespace LorleTo.Bootstrap
{

	public class MessengerPluginBootstrap 
		: MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.Messenger.PluginLoader>
    {
    }
}

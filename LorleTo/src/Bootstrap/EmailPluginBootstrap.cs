/*
 * Has MvvmCross load the email plugin through its loader.
 */
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins.Email;

namespace LorleTo.Bootstrap
{

	public class EmailPluginBootstrap 
		: MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.Email.PluginLoader>
	{

	}
}

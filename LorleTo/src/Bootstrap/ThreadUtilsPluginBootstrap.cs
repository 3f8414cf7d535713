/*
 * Has MvvmCross load the thread utils plugin through its loader class.
 */
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins.Sqlite;
using Cirrious.MvvmCross.Plugins.ThreadUtils;

namespace LorleTo.Bootstrap
{

	public class ThreadUtilsPluginBootstrap 
		: MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.ThreadUtils.PluginLoader>
	{

	}
}

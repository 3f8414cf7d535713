/*
 * Has MvvmCross load the Sqlite plugin through its loader.
 */
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins.Sqlite;

namespace LorleTo.Bootstrap
{

	public class SqlitePluginBootstrap 
		: MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.Sqlite.PluginLoader>
	{

	}
}

/*
 * Has MvvmCross load the download cache plugin through its loader.
 */
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins.DownloadCache;

namespace LorleTo.Bootstrap
{

	public class DownloadCachePluginBootstrap 
		: MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.DownloadCache.PluginLoader>
    {
    }
}

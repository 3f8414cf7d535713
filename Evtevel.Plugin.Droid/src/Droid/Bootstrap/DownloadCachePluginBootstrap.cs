/*
 * Declares, through its base type argument, that MvvmCross bootstrap loads the DownloadCache
 * plugin.
 */
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins.DownloadCache;

namespace Evtevel.Plugin.Droid.Bootstrap
{
	public class DownloadCachePluginBootstrap
		: MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.DownloadCache.PluginLoader>
	{
	}
}

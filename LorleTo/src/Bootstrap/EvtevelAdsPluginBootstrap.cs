/*
 * Registers the ads plugin with MvvmCross through its plugin loader as a bootstrap action.
 */
using Evtevel.Core.Models;
using Evtevel.Plugin.Logger;
using Evtevel.Plugins.Ads;
using Cirrious.CrossCore.Plugins;
namespace LorleTo.Bootstrap
{
	public class EvtevelAdsPluginBootstrap : MvxPluginBootstrapAction<PluginLoader>
	{
	}
}

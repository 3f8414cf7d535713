/*
 * MvvmCross plugin entry point with one shared Instance. EnsureLoaded resolves the plugin manager
 * and asks it to load the platform-specific part keyed by this class.
 */
using Cirrious.CrossCore;
using Cirrious.CrossCore.Plugins;

namespace Evtevel.Plugin
{
	public class PluginLoader
		: IMvxPluginLoader
	{
		public static readonly PluginLoader Instance = new PluginLoader();

		public PluginLoader()
		{
			
		}

		public void EnsureLoaded()
		{
			var manager = Mvx.Resolve<IMvxPluginManager>();
			manager.EnsurePlatformAdaptionLoaded<PluginLoader>();
		}
	}
}

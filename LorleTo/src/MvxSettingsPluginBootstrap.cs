/*
 * Registers the settings plugin loader so MvvmCross loads it.
 */
using Cheesebaron.MvxPlugins.Settings;
using Cirrious.CrossCore.Plugins;

namespace LorleTo
{
    public class MvxSettingsPluginBootstrap
		: MvxPluginBootstrapAction<PluginLoader>
	{
	}
}

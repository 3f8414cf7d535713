/*
 * Empty class with only a parameterless constructor and no setup steps of its own.
 */
using Cirrious.CrossCore.Plugins;

namespace Evtevel.Plugin
{
	public class Setup
	{
		public Setup ()
		{
		}
	}
}

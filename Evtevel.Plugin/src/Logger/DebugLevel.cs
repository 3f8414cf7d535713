/*
 * Orders log severities from All at zero up to Off, each level one above the last.
 */
namespace Evtevel.Plugin.Logger
{
	public enum DebugLevel
	{
		All = 0,
		Verbose,
		Profile,
		Debug,
		Info,
		Warn,
		Error,
		Fatal,
		Off
	}
}

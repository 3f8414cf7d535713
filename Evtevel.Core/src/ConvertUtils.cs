/*
 * Parses flag text with bool.TryParse first; if that fails, "Y" or "1" count as true and anything
 * else is false.
 */
namespace Evtevel.Core
{
	public static class ConvertUtils
	{
		public static bool ParseToBool(string value)
		{
			var ok = false;
			if(!bool.TryParse(value, out ok))
			{
				if (value == "Y" || value == "1") {
					ok = true;
				}
			}
			return ok;
		}
	}
}

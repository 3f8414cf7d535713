/*
 * Ignores the given path, changes no file, and returns a fixed notice string.
 */
namespace Evtevel.Plugin.Droid
{
	public class ExcludeDbFile:IExcludeDbFile
	{
		public ExcludeDbFile ()
		{
			
		}

		public string ExcludeDBfileFromBackup (string path)
		{
			return "Dummy place holder, Excluding is only for ios on icloud";
		}
	}
}

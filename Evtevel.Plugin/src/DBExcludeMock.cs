/*
 * Ignores the path and returns a fixed message instead of excluding any file from backup.
 */
namespace Evtevel.Plugin
{
    public class DBExcludeMock : IExcludeDbFile
    {
        public string ExcludeDBfileFromBackup(string path)
        {
            return "Dummy db exclude for tests, no need since its not IOS";
        }
    }
}

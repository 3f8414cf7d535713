/*
 * Empty internal Setup class with only a parameterless constructor.
 */
namespace Evtevel.Plugins.Ads
{

    internal class Setup
    {
        public Setup()
        {
        }
    }
}

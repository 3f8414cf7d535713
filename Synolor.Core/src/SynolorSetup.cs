/*
 * Declares an internal class whose only member is an empty constructor.
 */
using Synolor.Core.SynolorItems;

namespace Synolor.Core
{
    internal class SynolorSetup
    {
        public SynolorSetup() {
        }
    }
}

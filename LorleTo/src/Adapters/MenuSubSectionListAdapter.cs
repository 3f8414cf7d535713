/*
 * Declares MenuSubSectionListAdapter as an empty internal class with no members.
 */
using Java.Lang;
using Evtevel.Core.Infratsructure;

namespace LorleTo.Adapters
{
    internal class MenuSubSectionListAdapter
    {
    }
}

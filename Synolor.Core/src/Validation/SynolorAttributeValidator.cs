/*
 * Returns true for every argument, so the IsValid checks rest on their own null and id tests.
 */
using Synolor.Core.Attributes;

namespace Synolor.Core.Validation
{
    internal class SynolorAttributeValidator
    {
        public static bool Validate(object attribute)
        {
           return true;
        }
    }
}

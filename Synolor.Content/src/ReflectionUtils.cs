/*
 * Compares and hashes objects by reading every property that GetRuntimeProperties reports. Item
 * sends its Equals and GetHashCode here.
 */
using System.Linq;
using System.Reflection;

namespace Synolor.Content
{
    internal class ReflectionUtils
    {
        public static bool EqualProperties(object x, object y)
        {
            // Two nulls are equal, and a single null is not.
            if (x == null || y == null)
                return x == y;

            // Objects of different runtime types are never equal, even when one derives from the
            // other.
            if (x.GetType() != y.GetType())
                return false;

            var prop = x.GetType().GetRuntimeProperties().ToArray();
            foreach (var p in prop)
            {
                object xx = p.GetValue(x, null);
                object yy = p.GetValue(y, null);
                // Two nulls match. Otherwise the first value's Equals decides, which recurses for
                // nested Items and compares lists by reference.
                if (!(xx == null && yy == null))
                {
                    if ((xx == null || !xx.Equals(yy)))
                        return false;
                }
            }
            return true;
        }

        public static int CalcHashCode(object o)
        {
            // Adds up the hashes of non-null property values. Addition ignores order, so swapping
            // values between two properties keeps the same hash.
            int hash = 0;
            var prop = o.GetType().GetRuntimeProperties().ToArray();
            foreach (var p in prop)
            {
                object xx = p.GetValue(o, null);
                if (xx != null)
                {
                    hash += xx.GetHashCode();
                }
            }
            return hash;
        }
    }
}

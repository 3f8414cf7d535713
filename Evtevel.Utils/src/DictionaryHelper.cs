using System;
using System.Collections.Generic;

namespace Evtevel.Utils
{
    /// <summary>
    /// This helper class extends string dictionaries to support selected methods that are not present in PCL.
    /// The motivation is that we may want to access values by keys without restricring ourselvs to a specific case.
    /// </summary>
    public static class DictionaryHelper
    {
        /// <summary>
        /// Determines whether the specified key can be found in the given dictionary in 
        /// an case insensitive manner.
        /// </summary>
        /// <returns><c>true</c> if the specified dictionary contains key ignore case; otherwise, <c>false</c>.</returns>
        /// <param name="dic">Dic.</param>
        /// <param name="key">Key.</param>
    	public static bool ContainsKeyIgnoreCase(this Dictionary<string, string> dic, string key)
        {
            // A null key is reported absent rather than throwing, but a null dictionary throws.
            if (key == null)
                return false;

            foreach (var dicKey in dic.Keys)
            {
                // Compares with culture-sensitive ToLower, so results can differ by culture; the
                // scan is linear in the number of keys.
                if (key.ToLower().Equals(dicKey.ToLower()))
                    return true;
            }

            return false;
        }
    }
}

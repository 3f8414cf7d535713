/*
 * Wraps an LruCache, sized by item count, behind a lock so that Put and Get run one at a time. Put
 * overwrites an existing key or adds a new one and returns the value it stored. Get returns null
 * for a missing key.
 */
using System.Collections.Generic;
using System.Linq;

namespace LorleTo.Utilities
{
    public class SoftReferenceHashTable<TKey, TValue> : ILruCache<TKey, TValue> where TValue : class
    {
        private readonly LruCache<TKey, TValue> _cache;
        private readonly object _cacheLock = new object();

        public SoftReferenceHashTable(int cacheItemsSize)
        {
            _cache = new LruCache<TKey, TValue>(cacheItemsSize);
        }

        public TValue Put(TKey key, TValue value)
        {
            lock (_cacheLock)
            {
                if (_cache.ContainsKey(key))
                {
                    _cache[key] = value;
                }
                else
                {
                    _cache.Add(key, value);
                }
                return value;
            }
        }

        public TValue Get(TKey key)
        {
            lock (_cacheLock)
            {
                if (_cache.ContainsKey(key))
                {
                    var value = _cache[key];
                    // A key stored with a null value is dropped on read and reported like a
                    // missing key.
                    if (value == null)
                    {
                        _cache.Remove(key);
                        return null;
                    }

                    return value;

                }

                return null;
            }
        }

        public void ClearAll()
        {
            _cache.Clear();
        }

        public bool Contains(object value)
        {
            // Both operands are typed as object, so this matches by reference and scans every
            // entry.
            return _cache.Any(cachedObject => value == cachedObject.Value);
        }

        public int ItemsCount { get { return _cache.Count; } }
    }
}

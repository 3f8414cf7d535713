using System.Collections;
using System.Collections.Generic;

namespace LorleTo.Utilities
{
    /// <summary>
    /// Dictionary bounded to a number of entries. Reading or writing an entry makes it the most
    /// recently used; adding past the capacity drops the least recently used entry first.
    /// Not thread-safe: SoftReferenceHashTable serializes access to it.
    /// </summary>
    public class LruCache<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>, ILruCache<TKey, TValue>
    {
        private readonly int _capacity;
        private readonly Dictionary<TKey, TValue> _items = new Dictionary<TKey, TValue>();
        private readonly IndexedLinkedList<TKey> _usage = new IndexedLinkedList<TKey>();

        public LruCache(int capacity)
        {
            // A capacity below one would evict every entry as soon as it is added.
            _capacity = capacity < 1 ? 1 : capacity;
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public TValue this[TKey key]
        {
            get
            {
                var value = _items[key];
                Touch(key);
                return value;
            }
            set
            {
                if (_items.ContainsKey(key))
                {
                    _items[key] = value;
                    Touch(key);
                }
                else
                {
                    Add(key, value);
                }
            }
        }

        public void Add(TKey key, TValue value)
        {
            // Throws on a duplicate key, as Dictionary.Add does.
            _items.Add(key, value);
            _usage.Add(key);

            while (_items.Count > _capacity)
            {
                var oldest = _usage.First;
                _usage.RemoveFirst();
                _items.Remove(oldest);
            }
        }

        public bool ContainsKey(TKey key)
        {
            return _items.ContainsKey(key);
        }

        public bool Remove(TKey key)
        {
            _usage.Remove(key);
            return _items.Remove(key);
        }

        public void Clear()
        {
            _items.Clear();
            _usage.Clear();
        }

        private void Touch(TKey key)
        {
            _usage.Remove(key);
            _usage.Add(key);
        }

        #region ILruCache

        public TValue Put(TKey key, TValue value)
        {
            this[key] = value;
            return value;
        }

        public TValue Get(TKey key)
        {
            TValue value;
            if (_items.TryGetValue(key, out value))
            {
                Touch(key);
            }
            return value;
        }

        public void ClearAll()
        {
            Clear();
        }

        #endregion

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

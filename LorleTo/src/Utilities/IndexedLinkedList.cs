/*
 * Keeps values in insertion order in a linked list, while a dictionary maps each value to its list
 * node. This lets Remove find a value's node in constant time instead of scanning the list. Every
 * change must update both collections so they stay in step.
 */
using System.Collections.Generic;

namespace LorleTo.Utilities
{
    public class IndexedLinkedList<T>
    {
        private readonly LinkedList<T> _data = new LinkedList<T>();
        private readonly Dictionary<T, LinkedListNode<T>> _index = new Dictionary<T, LinkedListNode<T>>();

        public void Add(T value)
        {
            _index[value] = _data.AddLast(value);
        }

        /// <summary>
        /// Needs at least one item; on an empty list _data.First is null.
        /// </summary>
        public void RemoveFirst()
        {
            _index.Remove(_data.First.Value);
            _data.RemoveFirst();
        }

        public void Remove(T value)
        {
            LinkedListNode<T> node;
            if (_index.TryGetValue(value, out node))
            {
                _data.Remove(node);
                _index.Remove(value);
            }
        }

        public int Count { get { return _data.Count; } }

        public void Clear()
        {
            _data.Clear();
            _index.Clear();
        }

        public T First { get { return _data.First.Value; } }
    }
}
